/*
 * Shows a device's special days as an editable grid and writes the edits back to the page model's
 * Store. The constructor reads SpecialDaysPageData from the tree node, registers LoadData to run
 * again whenever the node's operations complete, and loads once. LoadData rebuilds the columns and
 * the row copies from Model.Store. Cell templates send month and day changes to handlers that
 * clamp the day to the month's length. Adding, deleting, picking a month and explicit edits all
 * end in SaveSpecialDays, which replaces Model.Store with a new collection built from the rows,
 * and each row's Number is the key that links cells, the DayClick selection and deletion.
 */
#region using

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Oblatia.AdminTools.DataModel;
using AdminTools.DataModels;
using AdminTools.Language;

namespace AdminTools.ViewModels.DevicePages;

#endregion

/// <summary>
///     Специальные дни
/// </summary>
public partial class SpecialDaysPageViewModel : PageContent
{
    /// <summary>
    /// Upper limit on grid rows; AddSpecialDay refuses to add a row once DataSpecialDays holds this
    /// many, and the gap search there stays within byte range because of it.
    /// </summary>
    private const int _maxCount = 48;

    /// <summary>
    /// Taken from App.ThisObj's service provider, so it is null when ThisObj is null; every use
    /// goes through ?. for that reason.
    /// </summary>
    private readonly ILogger<SpecialDaysPageViewModel> _logger;
    private readonly AtTabContext _context;

    [ObservableProperty]
    private DmNode _DmNodeObj;

    [ObservableProperty]
    private SpecialDaysPageData _model;
    
    [ObservableProperty]
    private ObservableCollection<DataGridColumn> _columnsSpecialDays;

    [ObservableProperty]
    private ObservableCollection<SpecialDaysData> _dataSpecialDays;

    [ObservableProperty]
    private ObservableCollection<SpMonth> _spMonths;

    /// <summary>
    /// Number of the row last passed to DayClick, or null until a row has been clicked;
    /// DeleteSpecialDay removes the row with this Number.
    /// </summary>
    private int? _numberSelected;

    [ObservableProperty]
    private bool _commandAbovePageVisible;

    [ObservableProperty]
    private bool _isOpenSpecialDays;
    
    /// <param name="dmNode">Модель данных ноды дерева</param>
    /// <param name="context">Вкладка объекта.</param>
   
    public SpecialDaysPageViewModel(DmNode dmNode, AtTabContext context, bool panelPageFl)
    {
        // Fields are written directly rather than through the generated properties, so no change
        // notification is raised during construction.
        _model = new SpecialDaysPageData();
        _columnsSpecialDays = new();
        _dataSpecialDays = new();
        _spMonths = new()
        {
            new(MonthOfYear.January, Resources.MONTH_1),
            new(MonthOfYear.February, Resources.MONTH_2),
            new(MonthOfYear.March, Resources.MONTH_3),
            new(MonthOfYear.April, Resources.MONTH_4),
            new(MonthOfYear.May, Resources.MONTH_5),
            new(MonthOfYear.June, Resources.MONTH_6),
            new(MonthOfYear.July, Resources.MONTH_7),
            new(MonthOfYear.August, Resources.MONTH_8),
            new(MonthOfYear.September, Resources.MONTH_9),
            new(MonthOfYear.October, Resources.MONTH_10),
            new(MonthOfYear.November, Resources.MONTH_11),
            new(MonthOfYear.December, Resources.MONTH_12)
        };

        // Default before the model is known; overwritten below with !panelPageFl once a model
        // exists.
        _commandAbovePageVisible = true;
        _isOpenSpecialDays = true;

        _logger = App.ThisObj?.ServiceProvider.GetRequiredService<ILoggerFactory>().CreateLogger<SpecialDaysPageViewModel>();
        
        _dataSpecialDays = new();

        _context = context;
        DmNodeObj = dmNode;

        // The cast throws InvalidCastException if the node's page data is some other type; a null
        // PageObj or Data yields null and takes the early return.
        SpecialDaysPageData? model = (SpecialDaysPageData?)dmNode.TreeNodeObj.PageObj?.Data;

        // On the early return the page keeps an empty default model, gets no command panel and no
        // completion callback, and never loads rows.
        if (model is null)
            return;

        _model = model;

        // Создание объекта с кнопками
        PageCommandsVmObj = new PageCommandsVm(dmNode, context, panelPageFl
            ? PageCommandsVm.PageCommandPositions.Top
            : PageCommandsVm.PageCommandPositions.Bottom);

        // Commands placed at the top of the panel mean the above-page command strip is hidden, and
        // the other way round.
        CommandAbovePageVisible = !panelPageFl;

        // Подписаться на событие завершения операций
        DmNodeObj.OperationsCompleteCallbackSet(LoadData);

        LoadData();
    }   
    /// <summary>
    /// Обновить данные
    /// </summary>
    private void LoadData()
    {
        // Columns are cleared as well because CreateColumns appends five new columns on every
        // call; without this they would pile up on each reload.
        DataSpecialDays.Clear();
        ColumnsSpecialDays.Clear();
        LoadSpecialDays();
    }

    private void LoadSpecialDays()
    {
        CreateColumns();

        if (Model!.Store is not null)
        {
            // Rows are numbered 1, 2, 3… in store order rather than taking the stored Number, so a
            // store of three records always yields Numbers 1 to 3.
            int number = 1;
            foreach (SpecialDays record in Model.Store)
            { 
                SpecialDaysData sp = new()
                {
                    Day = record.Day,
                    Number = number++,
                    DayProfile = record.DayProfile,
                    Month = record.Month,
                    Year = record.Year
                };
                DataSpecialDays.Add(sp);
            }
        }
    }
    /// <summary>
    /// Создание колонок таблицы специальных дней
    /// </summary>
    private void CreateColumns()
    {
        // The hidden, read-only Number column carries the row key that the month and day handlers
        // and deletion look rows up by.
        DataGridColumn numberColumn = new DataGridTextColumn
            {
                Header = Resources.Number,
                Binding = new Binding("Number"),
                IsReadOnly = true,
                IsVisible = false
            };
        DataGridColumn dayColumn = CreateDayColumn();
        DataGridColumn monthColumn = CreateMonthColumn();
        DataGridColumn yearColumn = CreateYearColumn();
        DataGridColumn dayProfileColumn = CreateDayProfileColumn();

        ColumnsSpecialDays.Add(numberColumn);
        ColumnsSpecialDays.Add(dayColumn);
        ColumnsSpecialDays.Add(monthColumn);
        ColumnsSpecialDays.Add(yearColumn);
        ColumnsSpecialDays.Add(dayProfileColumn);


        DataGridTemplateColumn CreateDayColumn()
        {
            // Only the editing template uses a NumericUpDown; outside edit mode the cell shows a
            // bound TextBlock.
            DataGridTemplateColumn dayColumn = new DataGridTemplateColumn
            {
                CellEditingTemplate = new FuncDataTemplate<SpecialDaysData>(
                                    (itemModel, namescope) =>
                                    {
                                        NumericUpDown numericUpDown = new NumericUpDown
                                        {
                                            Name = "Day",
                                            [!NumericUpDown.ValueProperty] = new Binding("Day", BindingMode.TwoWay),
                                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center,
                                            Minimum = 1,
                                            Maximum = 31,
                                            FormatString = "00"
                                        };
                                        // Each value change clamps the day but does not save;
                                        // saving happens through SaveSpecialDays or
                                        // EditedSpecialDays.
                                        numericUpDown.ValueChanged += DayChanged;
                                        numericUpDown.Classes.Set("NumericUpDownStyleMain", true);
                                        return numericUpDown;
                                    }),
                CellTemplate = new FuncDataTemplate<SpecialDaysData>(
                    (i, n) =>
                    {
                        TextBlock textBlock = new TextBlock
                        {
                            [!TextBlock.TextProperty] = new Binding("Day", BindingMode.OneWay),
                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center
                        };
                        textBlock.Text = textBlock.Text?.PadLeft(2, '0');
                        textBlock.Classes.Set("TextBlockStyleMain", true);
                        return textBlock;
                    })
            };
            dayColumn.Header = Resources.Day;
            return dayColumn;
        }
        DataGridTemplateColumn CreateMonthColumn()
        {
            // The month column has no editing template, so the ComboBox is always shown and
            // selection changes act immediately.
            DataGridTemplateColumn monthColumn = new DataGridTemplateColumn
            {
                CellTemplate = new FuncDataTemplate<SpecialDaysData>(
                    (itemModel, namescope) =>
                    {
                        ComboBox comboBox = new ComboBox
                        {
                            Name = "Month",
                            ItemsSource = SpMonths,
                            ItemTemplate = new FuncDataTemplate<SpMonth>((it, ns) =>
                            {
                                TextBlock textBlock = new TextBlock
                                {
                                    [!TextBlock.TextProperty] = new Binding("Caption")
                                    {
                                        Mode = BindingMode.OneWay
                                    },
                                    DataContext = it
                                };
                                textBlock.Classes.Set("TextBlockStyleMain", true);
                                return textBlock;
                            })
                        };
                        // The handler is attached before SelectedIndex is set below, so building a
                        // cell for a row with a matching month raises OnMonthChanged and therefore
                        // a save.
                        comboBox.SelectionChanged += OnMonthChanged;
                        comboBox.Classes.Add("ComboBoxStyleMain");

                        // Finds the list entry whose MonthId equals the row's Month; with no match
                        // the ComboBox is left with no selection.
                        SpMonth? selectedMonth = SpMonths.FirstOrDefault(f => f.MonthId == itemModel.Month);
                        if (selectedMonth is not null)
                        {
                            comboBox.SelectedIndex = SpMonths.IndexOf(selectedMonth);
                        }
                        return comboBox;
                    })
            };
            monthColumn.Header = Resources.Month;
            return monthColumn;
        }
        DataGridTemplateColumn CreateYearColumn()
        {
            DataGridTemplateColumn yearColumn = new DataGridTemplateColumn
            {
                CellEditingTemplate = new FuncDataTemplate<SpecialDaysData>(
                                    (itemModel, namescope) =>
                                    {
                                        NumericUpDown numericUpDown = new NumericUpDown
                                        {
                                            Name = "Year",
                                            [!NumericUpDown.ValueProperty] = new Binding("Year", BindingMode.TwoWay),
                                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center,
                                            Minimum = 2020,
                                            Maximum = 2100,
                                            FormatString = "0"
                                        };
                                        numericUpDown.Classes.Set("NumericUpDownStyleMain", true);
                                        return numericUpDown;
                                    }),
                CellTemplate = new FuncDataTemplate<SpecialDaysData>(
                    (i, n) =>
                    {
                        TextBlock textBlock = new TextBlock
                        {
                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center,
                            Text = (i.Year?.ToString() ?? AdminTools.Language.Resources.Yearly)
                        };
                        textBlock.Classes.Set("TextBlockStyleMain", true);
                        textBlock.Padding = new Thickness(5);
                        return textBlock;
                    }),
                MinWidth = 150
            };
            yearColumn.Header = Resources.Year;
            return yearColumn;
        }
        DataGridTemplateColumn CreateDayProfileColumn()
        {
            DataGridTemplateColumn dayProfileColumn = new DataGridTemplateColumn
            {
                CellEditingTemplate = new FuncDataTemplate<SpecialDaysData>(
                    (itemModel, namescope) =>
                    {
                        NumericUpDown numericUpDown = new NumericUpDown
                        {
                            Name = "DayProfile",
                            [!NumericUpDown.ValueProperty] = new Binding("DayProfile", BindingMode.TwoWay),
                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center,
                            Minimum = 1,
                            Maximum = 16,
                            FormatString = "0"
                        };
                        numericUpDown.Classes.Set("NumericUpDownStyleMain", true);
                        return numericUpDown;
                    }),
                CellTemplate = new FuncDataTemplate<SpecialDaysData>(
                    (i, n) =>
                    {
                        TextBlock textBlock = new TextBlock
                        {
                            [!TextBlock.TextProperty] = new Binding("DayProfile", BindingMode.TwoWay),
                            HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                            VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center
                        };
                        textBlock.Classes.Set("TextBlockStyleMain", true);
                        return textBlock;
                    })
            };
            dayProfileColumn.Header = Resources.DaylyProfile;
            return dayProfileColumn;
        }
    }
    /// <summary>
    /// Reacts only to a single added item; the row is found by matching the ComboBox parent's
    /// DataContext Number against DataSpecialDays.
    /// </summary>
    private void OnMonthChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (sender is ComboBox comboBox && e.AddedItems.Count == 1)
        {
            var selectItem = e.AddedItems[0];
            if (selectItem is not null)
            {
                if (selectItem is SpMonth month)
                {                    
                    var spRow = comboBox.Parent?.DataContext as SpecialDaysData;
                    var spEl = DataSpecialDays.FirstOrDefault(w => w.Number == spRow?.Number);
                    if (spEl is not null)
                    {
                        spEl.Month = month.MonthId;
                        // Clamps the day to the new month, e.g. day 31 and a switch to April gives
                        // 30.
                        spEl.Day = GetMaxDaysInMonth(spEl.Day, spEl.Month);
                    }
                }
            }
            // Runs whenever exactly one item was added, even if no matching row was found.
            SaveSpecialDays();
        }
    }
    private void DayChanged(object? sender, NumericUpDownValueChangedEventArgs e)
    {
        if (sender is NumericUpDown numericUpDown)
        {
            // The row is resolved the same way as in OnMonthChanged, through the parent's
            // DataContext and its Number.
            var spRow = numericUpDown.Parent?.DataContext as SpecialDaysData;
            var spEl = DataSpecialDays.FirstOrDefault(w => w.Number == spRow?.Number);

            if (spEl is not null)
            {
                // Only shortens days that exceed the month; a day already valid for the month is
                // kept.
                spEl.Day = GetMaxDaysInMonth(spEl.Day, spEl.Month);
            }
        }
    }
    private int GetMaxDaysInMonth(int day, int month)
    {
        // Month lengths come from the current calendar year, not the row's Year, so February gives
        // 29 only when the current year is a leap year (day 30 becomes 28 otherwise). DaysInMonth
        // throws ArgumentOutOfRangeException for a month outside 1–12.
        int maxDay = DateTime.DaysInMonth(DateTime.Now.Year, month);

        if(maxDay < day)
            return maxDay;
        else
            return day; 

    }
    /// <summary>
    /// Only records the selection; nothing is removed until DeleteSpecialDay runs.
    /// </summary>
    internal void DayClick(int number)
    {
        _numberSelected = number;
    }
    /// <summary>
    /// Добавление дня
    /// </summary>
    [RelayCommand]
    public void AddSpecialDay()
    {
        SpecialDaysData specialDay = new();

        // At the limit the refusal is only logged, and the formatted message receives the limit
        // value.
        if (DataSpecialDays.Count >= _maxCount)
        {
            _logger?.LogError(string.Format(Resources.Mes_RowLimit, _maxCount));
            return;
        }

        // Picks the lowest unused Number by walking the existing Numbers in ascending order: with
        // 1, 2, 4 the walk stops at 4 while curNum is 3, giving 3; with 1, 2, 3 there is no gap,
        // curNum ends at 4, and an empty grid gives 1.
        byte number = 0;
        byte curNum = 1;
        foreach (var d in DataSpecialDays.OrderBy(o => o.Number))
        {
            if (curNum < d.Number)
            {
                number = curNum;
                break;
            }
            curNum++;
        }

        // Zero means the walk found no gap, so the next number after the last one is used.
        if (number == 0)
        {
            number = curNum;
        }

        specialDay.Number = number;
        specialDay.Year = null;
        specialDay.Day = 1;
        specialDay.Month = 1;
        // With DayProfile null, the SaveSpecialDays call below skips this row and logs the
        // empty-profile error, so the row stays out of Model.Store until a profile is entered.
        specialDay.DayProfile = null;

        DataSpecialDays.Add(specialDay);
        SaveSpecialDays();

    }

    [RelayCommand]
    public void DeleteSpecialDay()
    {
        // The save runs only when a row was actually removed, so a missing selection or an unknown
        // Number leaves the store untouched.
        bool operEn = false;
        // Удаление записей из store
        if (_numberSelected is not null)
        {
            SpecialDaysData? toRemove = DataSpecialDays.FirstOrDefault(f => f.Number == _numberSelected);
            if (toRemove is not null)
            {
                DataSpecialDays.Remove(toRemove);
                operEn = true;
            }
        }

        if (operEn)
        {
            SaveSpecialDays();
        }
    }
    /// <summary>
    /// Сохранить последние изменения
    /// </summary>
    [RelayCommand]
    public void SaveSpecialDays()
    {
        // A new collection is built and assigned as a whole, so Model.Store is replaced rather
        // than changed in place.
        ObservableCollection<SpecialDays> store = new();

        // Despite the name, true here means every row was saved; it is set false when a row is
        // skipped.
        bool isErr = true;
        foreach (SpecialDaysData e in DataSpecialDays)
        {
            byte dayProfile;
            // Rows with no profile, or whose profile text does not parse as a byte (0–255), are
            // left out of the store instead of stopping the save.
            if (e.DayProfile is null || !byte.TryParse(e.DayProfile.ToString(), out dayProfile))
            {
                isErr = false;
                continue;
            }
            store.Add(new SpecialDays
            {
                Number = e.Number,
                Day = e.Day,
                Month = e.Month,
                Year = e.Year,
                DayProfile = dayProfile
            });
        }
        if (!isErr)
        {
            // Logged once per save, however many rows were skipped.
            _logger?.LogError(string.Format(Resources.Mes_SpecialDaysSaveErrEmpty, string.Empty));
        }

        // Row Numbers are written into the store as they stand in the grid, while LoadSpecialDays
        // renumbers from 1 when the store is read back.
        Model!.Store = store;
    }
    /// <summary>
    /// Public entry point that performs the same save as the SaveSpecialDays command, for callers
    /// that do not go through the generated command.
    /// </summary>
    public void EditedSpecialDays()
    {
        SaveSpecialDays();
    }
}
