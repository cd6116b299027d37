/*
 * Shows one state group as a split view: a checkbox list of the group's parameters on the left and
 * an owner-drawn value table on the right, mirrored into the DataTable held by DtTableObj.
 * FillFields builds the parameter list from cMain.State.Group[GroupID] and then calls FillData,
 * which adds rows for each checked parameter and formats each value by the type of its viewer in
 * cMain.Viewer. Checking a parameter, by click or by a context-menu command, writes the flag back
 * into cMain.State, and the list width is stored in cMain.StatePage.Group[GroupID].ListWidth.
 * LoadSetting is raised while the control changes checks or the splitter itself, so the event
 * handlers skip writing those changes back.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Drawing;

namespace AdminTools
{
    /// <summary>
    /// Класс группы состояния
    /// </summary>
    public partial class ucStateGroup : UserControl
    {
        /// <summary>
        /// Номер группы
        /// </summary>
        public volatile int GroupID;

        /// <summary>
        /// Высота строки
        /// </summary>
        public int RowHeight;

        /// <summary>
        /// Признак того, что в данный момент идет чтение информации из базы данных о состоянии полей
        /// </summary>
        public volatile bool LoadSetting;

        // Таблица значений
        private DataTable DtObj;

        /// <summary>
        /// Экземпляр класса таблицы состояния
        /// </summary>
        public DtTable DtTableObj;

        /// <summary>
        /// Конструктор пользовательского класса
        /// </summary>
        public ucStateGroup()
        {
            // The handlers are attached after InitializeComponent so that both list views exist;
            // both start hidden in the Designer, and ucDataViewer.ShowHeader is called whenever
            // FillFields or FillData toggles their Visible property.
            InitializeComponent();
            lvState.VisibleChanged += ucDataViewer.ShowHeader;
            lvData.VisibleChanged += ucDataViewer.ShowHeader;

            // Инициализация таблицы
            DtTableObj = new DtTable(null, 0, null, "");

            // Ссылка на таблицу
            DtObj = DtTableObj.Dt;
        }

        /// <summary>
        /// Деструктор пользовательского класса
        /// </summary>
        ~ucStateGroup()
        {
            // Releases the table created in the constructor when this control is finalized; DtObj
            // refers to that same table through its Dt.
            DtTableObj.Dispose();
            DtTableObj = null;
        }

        /// <summary>
        /// Заполнить вкладку данными
        /// </summary>
        /// <param name="FillType">Тип вывода</param>
        public void FillFields(byte FillType)
        {
            // FillType 0 only copies the stored check flags onto the existing list rows, so it
            // needs an earlier nonzero call for the same group. Any nonzero value also rebuilds
            // menu captions, the group box and the list rows. A value of 2 shows the list alone
            // without the value table, and FillData receives the same value, where 1 rebuilds its
            // columns. Afterwards RowHeight is taken from the first list row, or set to 0 when the
            // list is empty.
            int i;
            ColumnHeader NewColumn = null;
            ListViewItem Item = null;

            // Курсор ожидания
            Cursor.Current = Cursors.WaitCursor;

            // Поднять отметку о начале чтения из базы данных
            LoadSetting = true;

            // Скрыть список полей
            lvState.Visible = false;

            // Если наблюдатель определен
            if (cMain.Viewer != null)
            {
                // Если надо заполнить список параметров
                if (FillType != 0)
                {
                    // Menu texts and tooltips are reassigned from cConst on every rebuild,
                    // replacing the literal captions set in the Designer.
                    itmSelect.Text = cConst.SELECT_CAP;
                    itmUnSelect.Text = cConst.UNSELECT_CAP;
                    itmSelectAll.Text = cConst.SELECT_ALL_CAP;
                    itmUnSelectAll.Text = cConst.UNSELECT_ALL_CAP;
                    itmSelectRevert.Text = cConst.REVERT_ALL_CAP;
                    itmSelectAllPage.Text = cConst.SELECT_PAGE_CAP;
                    itmUnSelectAllPage.Text = cConst.UNSELECT_PAGE_CAP;
                    itmSelectRevertAllPage.Text = cConst.REVERT_PAGE_CAP;
                    itmProperty.Text = cConst.PAGE_PROPERTY_CAP;

                    itmSelect.ToolTipText = cConst.SELECT_CAP;
                    itmUnSelect.ToolTipText = cConst.UNSELECT_CAP;
                    itmSelectAll.ToolTipText = cConst.SELECT_ALL_CAP;
                    itmUnSelectAll.ToolTipText = cConst.UNSELECT_ALL_CAP;
                    itmSelectRevert.ToolTipText = cConst.REVERT_ALL_CAP;
                    itmSelectAllPage.ToolTipText = cConst.SELECT_PAGE_CAP;
                    itmUnSelectAllPage.ToolTipText = cConst.UNSELECT_PAGE_CAP;
                    itmSelectRevertAllPage.ToolTipText = cConst.REVERT_PAGE_CAP;
                    itmProperty.ToolTipText = cConst.PAGE_PROPERTY_CAP;

                    // Если группа не одна
                    if (cMain.StatePage.FillType != 1)
                    {
                        // Показать панель
                        gbState.Visible = true;

                        // Установить надпись
                        gbState.Text = cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].CaptionID);

                        // Перенести список полей
                        scState.Parent = gbState;
                    }
                    else
                    {
                        // Скрыть панель
                        gbState.Visible = false;

                        // Перенести список полей
                        scState.Parent = this;
                    }

                    // Очистить список колонок
                    lvState.Columns.Clear();

                    // Создать колонку
                    NewColumn = new ColumnHeader();
                    // A single column holds the parameter names; ResizeColumnHeaders later widens
                    // it to the longest name plus room for the checkbox.
                    NewColumn.TextAlign = HorizontalAlignment.Left;
                    NewColumn.Text = cConst.CAPTION_NO_NAME;
                    // After this column, one row per parameter is added in Parameter order, so a
                    // row's Index equals its parameter index; the check loop below and
                    // lvState_ItemChecked both rely on this.
                    lvState.Columns.Add(NewColumn);

                    // Очистить список полей
                    lvState.Items.Clear();

                    // Цикл по всем параметрам
                    for (i = 0; i < cMain.State.Group[GroupID].Parameter.Length; i++)
                    {
                        // Создать запись
                        Item = new ListViewItem();

                        // Установить надпись
                        Item.Text = cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].Parameter[i].CaptionID);

                        // Добавить запись
                        lvState.Items.Add(Item);
                    }

                    // Установить надпись
                    DtTableObj.Caption = cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].CaptionID);
                }

                // Цикл по всем полям параметра
                for (i = 0; i < cMain.State.Group[GroupID].Parameter.Length; i++)
                {
                    // Установить признак выбора
                    lvState.Items[i].Checked = cMain.State.Group[GroupID].Parameter[i].Checked;
                }
            }

            // Если вывод только списка
            if (FillType == 2)
            {
                // Вывести список в виде списка
                lvState.View = View.List;

                // Скрыть таблицу со значениями
                scState.Panel2Collapsed = true;

                // Скрыть пунктов меню
                itmSeparator3.Visible = false;
                // In list-only mode the value panel is collapsed, and the separator and
                // page-property command are hidden with it.
                itmProperty.Visible = false;
            }
            else
            {
                // Если ширина не задана, взять ширину по умолчанию
                if (cMain.StatePage.Group[GroupID].ListWidth == 0)
                {
                    // A zero width means none has been stored yet; 135 is the Designer's initial
                    // SplitterDistance, and writing it into StatePage lets later Resize events
                    // reuse it. The SplitterDistance assignment below raises SplitterMoved, which
                    // is ignored because LoadSetting is still raised.
                    cMain.StatePage.Group[GroupID].ListWidth = 135;
                }

                // Установить ширину панели со списком параметров
                scState.SplitterDistance = cMain.StatePage.Group[GroupID].ListWidth;

                // Заполнить таблицу значениями
                FillData(FillType);
            }

            // Настроить ширину колонки списка параметров
            ResizeColumnHeaders(lvState);

            // Показать список параметров
            lvState.Visible = true;

            // Если есть хоть одна запись
            if (lvState.Items.Count > 0)
            {
                // Сохранить размер
                RowHeight = lvState.Items[0].Bounds.Height;
            }
            else
            {
                // Сохранить размер
                RowHeight = 0;
            }

            // Опустить отметку о начале чтения из базы данных
            LoadSetting = false;

            // Курсор обычный
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Заполнить табицу
        /// </summary>
        /// <param name="FillType">Тип вывода</param>
        public void FillData(byte FillType)
        {
            // Rebuilds lvData and the parallel DataTable. Column 0 of both holds the parameter
            // name and column k + 1 holds value k. The table gets one DataRow per checked
            // parameter, while a parameter's value can spill into extra list rows that share its
            // list group.
            int i, j, k, m;
            DateTime DTime;
            ColumnHeader NewColumn = null;
            char[] Buff;

            // Скрыть таблицу со значениями
            lvData.Visible = false;

            // Если наблюдатель определен
            if (cMain.Viewer != null)
            {
                // Если надо создать нужные колонки
                if (FillType == 1)
                {
                    // Очистить существующие колонки
                    lvData.Columns.Clear();
                    // Columns of the list view and of the DataTable are rebuilt together only when
                    // FillType is 1; for other values the columns left by an earlier call are
                    // kept.
                    DtObj.Columns.Clear();

                    // Создать колонку имен
                    NewColumn = new ColumnHeader();
                    NewColumn.Text = cConst.CAPTION_NO_NAME;
                    NewColumn.TextAlign = HorizontalAlignment.Left;
                    lvData.Columns.Add(NewColumn);
                    // The DataTable gets a Name column first and then one column per value
                    // caption, so DataRow index k + 1 lines up with list column k + 1.
                    DtTableObj.AddColumnToTable("System.String", "Name", NewColumn.Text, false, false, false, false, false);

                    // Цикл по всем полям параметра
                    for (i = 0; i < cMain.State.Group[GroupID].ValueCaptionID.Length; i++)
                    {
                        // Создать колонку
                        NewColumn = new ColumnHeader();

                        // Установить надпись
                        NewColumn.Text = cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].ValueCaptionID[i]);

                        // Установить выравнивание
                        NewColumn.TextAlign = HorizontalAlignment.Left;

                        // Добавить новую колонку
                        lvData.Columns.Add(NewColumn);
                        // Value columns are named par0, par1 and so on, following the index into
                        // ValueCaptionID.
                        DtTableObj.AddColumnToTable("System.String", "par" + i.ToString(), NewColumn.Text, true, false, false, false, false);
                    }
                }

                // Очистить список групп
                lvData.Groups.Clear();

                // Очистить список записей
                lvData.Items.Clear();

                // Удалить все строки
                DtObj.Rows.Clear();

                // Цикл по всем полям параметра
                for (i = 0; i < cMain.State.Group[GroupID].Parameter.Length; i++)
                {
                    // Если параметр должен быть выбран
                    if (cMain.State.Group[GroupID].Parameter[i].Checked == true)
                    {
                        // Создать строку
                        DataRow NewRow = DtTableObj.AddNewRow();

                        // Добавить группу
                        lvData.Groups.Add(i.ToString(), cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].Parameter[i].CaptionID));

                        // Добавить запись
                        AddString(lvData.Groups.Count - 1);
                        // AddString appended a row with the placeholder text in every cell; j is
                        // that row, the first row of this parameter, and the offsets j + m used by
                        // viewer type 4 count from it.
                        j = lvData.Items.Count - 1;

                        // Установить надпись
                        lvData.Items[j].SubItems[0].Text = cSetting.GetCaption(2, 0, cMain.State.Group[GroupID].Parameter[i].CaptionID);
                        // The name goes to both views; the other cells keep the placeholder until
                        // a value overwrites them.
                        NewRow[0] = lvData.Items[j].SubItems[0].Text;

                        // Цикл по всем параметрам
                        for (k = 0; k < cMain.State.Group[GroupID].Parameter[i].Value.Length; k++)
                        {
                            // Если код наблюдателя в допустимых пределах
                            if ((cMain.State.Group[GroupID].Parameter[i].Value[k].ViewerID >= 0) &&
                                (cMain.State.Group[GroupID].Parameter[i].Value[k].ViewerID <
                                cMain.Viewer.Length))
                            {
                                // Цикл по поддерживаемым типам
                                switch (cMain.Viewer[cMain.State.Group[GroupID].Parameter[i].Value[k].ViewerID].ViewerType)
                                {
                                    // Viewer types 0 to 2 copy the raw value string unchanged into
                                    // the list cell and the DataRow. For viewer types other than 0
                                    // to 4 no case matches, so the list cell keeps its placeholder
                                    // and the DataRow cell is not set.
                                    case 0:
                                    case 1:
                                    case 2:
                                        lvData.Items[j].SubItems[k + 1].Text = cMain.State.Group[GroupID].Parameter[i].Value[k].Value;
                                        NewRow[k + 1] = lvData.Items[j].SubItems[k + 1].Text;
                                        break;

                                    // Type 3 treats the value as a date and reformats it with the
                                    // viewer's Format string. When parsing fails or formatting
                                    // throws, the list cell keeps its placeholder, which
                                    // lvData_DrawItem leaves blank, and the DataRow cell stays
                                    // unset.
                                    case 3:
                                        // Попробовать преобразовать дату
                                        try
                                        {
                                            // Если это дата
                                            if (Common.DateTimeTryParse(cMain.State.Group[GroupID].Parameter[i].Value[k].Value, out DTime))
                                            {
                                                lvData.Items[j].SubItems[k + 1].Text = DTime.ToString(cMain.Viewer[cMain.State.Group[GroupID].Parameter[i].Value[k].ViewerID].Format);
                                                NewRow[k + 1] = lvData.Items[j].SubItems[k + 1].Text;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        break;

                                    // Type 4 reads the value as a flag string: each '+' at
                                    // position q yields the caption of the viewer's CaptionID[q],
                                    // placed one row lower each time. For example "+-+" puts the
                                    // caption of CaptionID[0] in row j and that of CaptionID[2] in
                                    // row j + 1, and the DataRow cell gets both joined by a CR LF
                                    // pair.
                                    case 4:
                                        // Сбросить счетчик строк
                                        m = 0;

                                        // Операция
                                        Buff = cMain.State.Group[GroupID].Parameter[i].Value[k].Value.ToCharArray();
                                        // tmpStr collects the captions for the single DataRow
                                        // cell, since the table keeps one row per parameter even
                                        // when the list shows several.
                                        string tmpStr = "";

                                        // Цикл по всем символам
                                        for (int q = 0; q < Buff.Length; q++)
                                        {
                                            // Если в позиции стоит плюс
                                            if (Buff[q] == '+')
                                            {
                                                // Если кончились записи
                                                if (lvData.Items.Count <= j + m)
                                                {
                                                    // Добавить запись
                                                    AddString(lvData.Groups.Count - 1);
                                                }

                                                // Установить состояние
                                                lvData.Items[j + m].SubItems[k + 1].Text = cSetting.GetCaption(2, 0,
                                                    cMain.Viewer[cMain.State.Group[GroupID].Parameter[i].Value[k].ViewerID].CaptionID[q]);
                                                // The line break goes only between captions, so a
                                                // single flag gives a plain caption with no trailing
                                                // break.
                                                if (tmpStr != "")
                                                {
                                                    tmpStr = tmpStr + "\r\n";
                                                }
                                                // Row j + m exists here: either it was created
                                                // earlier for this parameter, possibly while a
                                                // previous value was written, or it was appended
                                                // just above with the placeholder in all its other
                                                // cells.
                                                tmpStr = tmpStr + lvData.Items[j + m].SubItems[k + 1].Text;

                                                // Переход на следующую строку
                                                m++;
                                            }
                                        }
                                        // A value with no '+' leaves tmpStr empty, so the DataRow
                                        // cell becomes an empty string while the list cell keeps
                                        // its placeholder.
                                        NewRow[k + 1] = tmpStr;
                                        break;
                                }
                            }
                            else
                            {
                                // An out-of-range ViewerID puts a dash line in the list cell only;
                                // the DataRow cell for it stays unset.
                                lvData.Items[j].SubItems[k + 1].Text = "----------";
                            }
                        }
                    }
                }
            }

            // Установить размер колонок
            ResizeColumnHeaders(lvData);

            // Показать таблицу со значениями
            lvData.Visible = true;
        }

        /// <summary>
        /// Изменить состояние выделения
        /// </summary>
        /// <param name="SelectType">Тип выделения</param>
        public void ChangeSelection(byte SelectType)
        {
            // Проверить тип выделения
            switch (SelectType)
            {
                // Codes 0, 1 and 2 replay the Select all, Unselect all and Invert all menu
                // commands on this group's list; these are the codes itmSelectAllPage_Click passes
                // to ucState.ChangeSelection. Any other code does nothing, and the commands
                // themselves do nothing while LoadSetting is raised.
                case 0:
                    itmSelect_Click(itmSelectAll, null);
                    break;

                case 1:
                    itmSelect_Click(itmUnSelectAll, null);
                    break;

                case 2:
                    itmSelect_Click(itmSelectRevert, null);
                    break;
            }
        }

        /// <summary>
        /// Добавление записи
        /// </summary>
        /// <param name="GroupIndex">Индекс группы</param>
        private void AddString(int GroupIndex)
        {
            // Adds one row to the list group at GroupIndex with the placeholder marker in the name
            // cell and in at least one value cell. lvData_DrawItem draws no text in placeholder
            // cells and no top grid line above a row whose first cell is a placeholder, so rows
            // appended by FillData look like continuation lines of the parameter above.
            int i;
            ListViewItem Item = null;

            // Создать пустой список
            Item = new ListViewItem("_-*<>");

            // Установить группу
            Item.Group = lvData.Groups[GroupIndex];

            // Вставить пустые подпункты
            Item.SubItems.Add("_-*<>");
            // The first value cell is added before the loop and the loop adds the rest, so with 3
            // value captions the row has 1 + 3 cells, and with none it still has 1 + 1.
            for (i = 1; i < cMain.State.Group[GroupID].ValueCaptionID.Length; i++)
            {
                Item.SubItems.Add("_-*<>");
            }
            lvData.Items.Add(Item);
        }

        /// <summary>
        /// Подгонка ширины колонок ListView под содержимое
        /// </summary>
        /// <param name="listView">Компонент, в котором нужно произвести подгонку</param>
        private void ResizeColumnHeaders(ListView listView)
        {
            int i, j;
            double ColumnWidth, NewWidth;
            // Text is measured with a Graphics for this control's window but with each list view's
            // own Font. Every column gets the wider of its header and its longest cell, plus 15
            // pixels; in a checkbox list, cells in the first column count 15 pixels extra for the
            // box. Example: a 40-pixel header and a widest checked name of 90 pixels give 105,
            // then a width of 120. Placeholder text in lvData cells is measured like any other
            // text.
            Graphics graphics = Graphics.FromHwnd(Handle);

            // Цикл по всем колонкам
            for (i = 0; i < listView.Columns.Count; i++)
            {
                // Длина заголовка колонки
                ColumnWidth = 0;
                // An empty header is not measured and counts as zero width.
                if (listView.Columns[i].Text != "")
                {
                    ColumnWidth = graphics.MeasureString(listView.Columns[i].Text, listView.Font).Width;
                }

                // Цикл по всем строкам
                for (j = 0; j < listView.Items.Count; j++)
                {
                    NewWidth = 0;
                    // A row can have fewer cells than there are columns, so cells past the end of
                    // a row are skipped rather than indexed.
                    if (listView.Items[j].SubItems.Count > i)
                    {
                        if (listView.Items[j].SubItems[i].Text != "")
                        {
                            NewWidth = graphics.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                        }

                        // Добавить ширину под пунктик
                        if ((i == 0) && (listView.CheckBoxes == true))
                        {
                            NewWidth = NewWidth + 15;
                        }

                        // Проверка - может строка длиннее
                        if (NewWidth > ColumnWidth)
                        {
                            ColumnWidth = NewWidth;
                        }
                    }
                }

                // Добавление запас
                ColumnWidth = ColumnWidth + 15;

                // Установка новой ширины
                listView.Columns[i].Width = (int)ColumnWidth;
            }
        }



        /// <summary>
        /// Выделение состояний
        /// </summary>
        /// <param name="sender">Отправитель запроса</param>
        /// <param name="e">Событие</param>
        private void itmSelect_Click(object sender, EventArgs e)
        {
            // All five selection items share this handler and are told apart by sender: the two
            // single-row commands act only on highlighted rows, the other three on every row. Each
            // Checked change raises lvState_ItemChecked, which stores the flag in cMain.State and
            // applies it across the subgroup. Nothing happens while LoadSetting is raised.
            int i;

            // Если функция не занята
            if (LoadSetting == false)
            {
                // Цикл по всем записям
                for (i = 0; i < lvState.Items.Count; i++)
                {
                    // Проверка пункта меню
                    if (sender == itmSelect)
                    {
                        if (lvState.Items[i].Selected == true)
                        {
                            lvState.Items[i].Checked = true;
                        }
                    }

                    if (sender == itmUnSelect)
                    {
                        if (lvState.Items[i].Selected == true)
                        {
                            lvState.Items[i].Checked = false;
                        }
                    }

                    if (sender == itmSelectAll)
                    {
                        lvState.Items[i].Checked = true;
                    }

                    if (sender == itmUnSelectAll)
                    {
                        lvState.Items[i].Checked = false;
                    }

                    if (sender == itmSelectRevert)
                    {
                        lvState.Items[i].Checked = !lvState.Items[i].Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Выделить/снять на всей странице
        /// </summary>
        /// <param name="sender">Отправитель запроса</param>
        /// <param name="e">Событие</param>
        private void itmSelectAllPage_Click(object sender, EventArgs e)
        {
            // Если родитель определен
            if (Parent != null)
            {
                // Проверить номер
                if (sender == itmSelectAllPage)
                {
                    // Если в панели групп не одна
                    if (cMain.StatePage.FillType != 1)
                    {
                        ((ucState)Parent.Parent).ChangeSelection(0);
                    }
                    else
                    {
                        ((ucState)Parent.Parent.Parent).ChangeSelection(0);
                    }
                }

                // Each page-wide command passes a code to ChangeSelection on the ucState ancestor.
                // It is reached by two Parent hops when StatePage.FillType is not 1 and by three
                // when it is, and the cast throws if the control at that depth is not a ucState.
                if (sender == itmUnSelectAllPage)
                {
                    // Если в панели групп не одна
                    if (cMain.StatePage.FillType != 1)
                    {
                        ((ucState)Parent.Parent).ChangeSelection(1);
                    }
                    else
                    {
                        ((ucState)Parent.Parent.Parent).ChangeSelection(1);
                    }
                }

                if (sender == itmSelectRevertAllPage)
                {
                    // Если в панели групп не одна
                    if (cMain.StatePage.FillType != 1)
                    {
                        ((ucState)Parent.Parent).ChangeSelection(2);
                    }
                    else
                    {
                        ((ucState)Parent.Parent.Parent).ChangeSelection(2);
                    }
                }
            }
        }

        /// <summary>
        /// Событие открытия локального меню
        /// </summary>
        /// <param name="sender">Отправитель запроса</param>
        /// <param name="e">Событие</param>
        private void cmState_Opening(object sender, CancelEventArgs e)
        {
            // Если есть выделенная запись, разрешить выделять
            itmSelect.Visible = lvState.SelectedItems.Count > 0;
            // The single-row Select and Unselect commands and their separator appear only when
            // some row is highlighted, and the page-wide commands only when cMain.State holds more
            // than one group; the other items keep whatever visibility they already have.
            itmUnSelect.Visible = lvState.SelectedItems.Count > 0;
            itmSeparator1.Visible = lvState.SelectedItems.Count > 0;
            itmSeparator2.Visible = (cMain.State.Group.Length > 1);
            itmSelectAllPage.Visible = (cMain.State.Group.Length > 1);
            itmUnSelectAllPage.Visible = (cMain.State.Group.Length > 1);
            itmSelectRevertAllPage.Visible = (cMain.State.Group.Length > 1);
        }

        /// <summary>
        /// Событие смены выделения записи в списке
        /// </summary>
        private void lvState_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Runs for user clicks and for programmatic check changes; while LoadSetting is raised
            // nothing is written back. Otherwise the row index selects the parameter and its
            // Checked flag is stored. When its SubGroup is not -1, every parameter with the same
            // SubGroup, itself included, gets the same check state in the list, which may re-enter
            // this handler for rows whose state changes.
            int i;

            // Если не идет загрузка настроек
            if (LoadSetting == false)
            {
                // Установить признак выбора
                cMain.State.Group[GroupID].Parameter[e.Item.Index].Checked = e.Item.Checked;

                // Если есть привязка подгруппы
                if (cMain.State.Group[GroupID].Parameter[e.Item.Index].SubGroup != -1)
                {
                    // Цикл по всем параметрам
                    for (i = 0; i < cMain.State.Group[GroupID].Parameter.Length; i++)
                    {
                        // Если в параметре есть связь с текущим
                        if (cMain.State.Group[GroupID].Parameter[i].SubGroup ==
                            cMain.State.Group[GroupID].Parameter[e.Item.Index].SubGroup)
                        {
                            // Установить признак выбора
                            lvState.Items[i].Checked = e.Item.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Событие смены размера панелей состояния
        /// </summary>
        private void scState_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Активная ли сменя группы
            if (LoadSetting == true)
            {
                // FillFields and the Resize handler move the splitter themselves; returning here
                // keeps those moves from overwriting the width the user chose.
                return;
            }

            // Сохранить значения
            cMain.StatePage.Group[GroupID].ListWidth = scState.SplitterDistance;
        }

        /// <summary>
        /// Событие нажатия на пункт "Свойства вкладки"
        /// </summary>
        private void itmProperty_Click(object sender, EventArgs e)
        {
            // Активная ли сменя группы
            if (LoadSetting == true)
            {
                // The page settings are not opened while the group is being filled.
                return;
            }

            // Показать настройки вкладки
            fMain.ShowPageSetting();
        }

        /// <summary>
        /// Рисование заголоков списка
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Объект события</param>
        private void lvData_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers use the standard drawing; only the rows are painted by hand in
            // lvData_DrawItem.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Событие перерисовки пункта панели
        /// </summary>
        private void lvData_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Если это панель списка
            if (((ListView)sender).View == View.Details)
            {
                // In Details view each cell is painted by hand with its background, optional
                // checkbox, truncated text and grid lines; other views fall back to default
                // drawing. One Pen is recoloured for every step, its Brush also fills areas, and
                // it is disposed at the end.
                int i;
                PointF Point;
                // A cell is painted only if it overlaps the item bounds horizontally: its right
                // edge, X + Width, lies past e.Bounds.X and its left edge lies before
                // e.Bounds.Right.
                Rectangle ARect;

                // Поверхность
                Graphics G = e.Graphics;

                // Ручки
                Pen MyPen = new Pen(((ListView)sender).BackColor);

                // Цикл по всем подпунктам
                for (i = 0; i < e.Item.SubItems.Count; i++)
                {
                    // Проверить, входит ли колонка
                    if (e.Item.SubItems[i].Bounds.X > e.Bounds.X - e.Item.SubItems[i].Bounds.Width)
                    {
                        // Если колонка внутри
                        if (e.Item.SubItems[i].Bounds.X < e.Bounds.Right)
                        {
                            // Прямоугольник
                            ARect = e.Item.SubItems[i].Bounds;

                            // Если список включен
                            if (((ListView)sender).Enabled == true)
                            {
                                // Background: the highlight colour only for a selected row in a
                                // focused list, the list's back colour otherwise, and the Control
                                // colour whenever the list is disabled.
                                if ((e.Item.Selected == true) &&
                                    (((ListView)sender).Focused == true))
                                {
                                    MyPen.Color = SystemColors.Highlight;
                                }
                                else
                                {
                                    MyPen.Color = ((ListView)sender).BackColor;
                                }
                            }
                            else
                            {
                                MyPen.Color = SystemColors.Control;
                            }
                            // Placeholder cells still get this background, but the block below
                            // that draws text and the checkbox is skipped for them.
                            G.FillRectangle(MyPen.Brush, ARect);

                            // Если не пустая строка
                            if (e.Item.SubItems[i].Text != "_-*<>")
                            {
                                // Если это мелочь и есть пунктики
                                if ((i == 0) && (((ListView)sender).CheckBoxes == true))
                                {
                                    // Рисуем квадрат
                                    Rectangle SqRect = ARect;
                                    // The first cell of a checkbox list reserves a box area 1.4
                                    // times the row height wide and starts the text after it. With
                                    // a 17-pixel row the area is 23 wide; the box is inset 2
                                    // pixels top and bottom to 13 by 13 and centred at X + 5,
                                    // filled black, then an 11 by 11 white square inside leaves a
                                    // one-pixel border.
                                    SqRect.Width = (int)(SqRect.Height * 1.4);
                                    MyPen.Color = ((ListView)sender).BackColor;
                                    G.FillRectangle(MyPen.Brush, SqRect);
                                    Point = new PointF(ARect.Left + SqRect.Width, ARect.Top + 1);

                                    SqRect.Y = SqRect.Y + 2;
                                    SqRect.Height = SqRect.Height - 4;
                                    SqRect.X = SqRect.X + (SqRect.Width - SqRect.Height) / 2;
                                    SqRect.Width = SqRect.Height;
                                    MyPen.Color = Color.Black;
                                    G.FillRectangle(MyPen.Brush, SqRect);

                                    SqRect.X = SqRect.X + 1;
                                    SqRect.Height = SqRect.Height - 2;
                                    SqRect.Y = SqRect.Y + 1;
                                    SqRect.Width = SqRect.Width - 2;
                                    MyPen.Color = Color.White;
                                    G.FillRectangle(MyPen.Brush, SqRect);

                                    // Если есть отметка
                                    if (e.Item.Checked == true)
                                    {
                                        // Рисуем галочку
                                        MyPen.Color = Color.Teal;
                                        // The tick is a 7 by 7 glyph centred in the white square
                                        // and drawn as three stacked two-segment strokes one pixel
                                        // apart, for a thicker line; with an 11-pixel square its
                                        // origin is 2 pixels in from the corner.
                                        int x = SqRect.X + (SqRect.Width - 7) / 2;
                                        int y = SqRect.Y + (SqRect.Height - 7) / 2;
                                        G.DrawLine(MyPen, x, y + 4, x + 2, y + 6);
                                        G.DrawLine(MyPen, x + 2, y + 6, x + 6, y + 2);
                                        G.DrawLine(MyPen, x, y + 3, x + 2, y + 5);
                                        G.DrawLine(MyPen, x + 2, y + 5, x + 6, y + 1);
                                        G.DrawLine(MyPen, x, y + 2, x + 2, y + 4);
                                        G.DrawLine(MyPen, x + 2, y + 4, x + 6, y);
                                    }
                                }
                                else
                                {
                                    // Without a checkbox, text starts 4 pixels in and 1 pixel down
                                    // from the cell corner.
                                    Point = new PointF(ARect.Left + 4, ARect.Top + 1);
                                }

                                // Если список включен и выделен текущий элемент
                                if ((((ListView)sender).Enabled == true) &&
                                    (e.Item.Selected == true) &&
                                    (((ListView)sender).Focused == true))
                                {
                                    // Text colour follows the background rule: highlight text only
                                    // on a selected row of a focused, enabled list.
                                    MyPen.Color = SystemColors.HighlightText;
                                }
                                else
                                {
                                    MyPen.Color = ((ListView)sender).ForeColor;
                                }

                                // Выводим текст
                                G.DrawString(VisLib.GetTruncatedText(e.Item.SubItems[i].Text,
                                    ARect.Width - 4, ((ListView)sender).Font), ((ListView)sender).Font,
                                    MyPen.Brush, Point);
                            }

                            // Сетка
                            MyPen.Color = SystemColors.ControlLightLight;
                            // Rows whose first cell is the placeholder are the continuation rows
                            // added by FillData; they get no top line, so a multi-line value reads
                            // as one block under its parameter. The first item never draws a top
                            // line.
                            if (e.Item.SubItems[0].Text != "_-*<>")
                            {
                                MyPen.Color = cConst.GRID_LINE_COLOR;

                                // Непервые линии
                                if (e.ItemIndex > 0)
                                {
                                    G.DrawLine(MyPen, ARect.Left, ARect.Top, ARect.Right, ARect.Top);
                                }
                            }

                            // Последняя линия
                            if (e.ItemIndex == ((ListView)sender).Items.Count - 1)
                            {
                                // Only the last item draws a bottom line, which closes the grid.
                                MyPen.Color = cConst.GRID_LINE_COLOR;

                                // Непервые линии
                                G.DrawLine(MyPen, ARect.Left, ARect.Bottom, ARect.Right, ARect.Bottom);
                            }
                            MyPen.Color = cConst.GRID_LINE_COLOR;

                            // Первая линия
                            if (i > 0)
                            {
                                // Every cell except the first draws its left edge, and the last
                                // cell also draws its right edge, so neighbouring cells share one
                                // line.
                                G.DrawLine(MyPen, ARect.Left, ARect.Top, ARect.Left, ARect.Bottom);
                            }

                            // Последняя линия
                            if (i == e.Item.SubItems.Count - 1)
                            {
                                G.DrawLine(MyPen, ARect.Right, ARect.Top, ARect.Right, ARect.Bottom);
                            }
                        }
                    }
                }

                // Освободить ручку
                MyPen.Dispose();
            }
            else
            {
                // Вывести по умолчанию
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Событие изменения размера пользовательского интерфейса состояния
        /// </summary>
        private void ucStateGroup_Resize(object sender, EventArgs e)
        {
            // Проверить номер
            if ((GroupID >= cMain.StatePage.Group.Length) || (GroupID < 0))
            {
                // A GroupID outside StatePage.Group leaves the splitter as it is.
                return;
            }

            // Установить ширину панели со списком параметров
            LoadSetting = true;
            // The stored list width is applied again after each resize; LoadSetting is raised
            // around the assignment so that scState_SplitterMoved does not store the value it
            // reports.
            scState.SplitterDistance = cMain.StatePage.Group[GroupID].ListWidth;
            LoadSetting = false;
        }
    }
}
