/*
 * Builds the meter-reading part of an Excel report with ClosedXML from the current state of the
 * data view controls. ExportExcel stops when the last data load failed; otherwise it passes a
 * reading-parameters table and the measuring channels table to ExcelOp.ExportExcel. The other
 * public methods write straight into a worksheet: CreateStatusTable draws a legend of the state
 * bits, AddMeasDataTable copies the lvData list view cell by cell, and CheckStatusColumnsWidth
 * widens narrow columns. Static fields carry state between these calls: AddStatusArea raises
 * MaxWidth, CreateStatusTable sets StatusColumnsOffset, and AddMeasDataTable sets XlNumberFormat
 * first. The legend must therefore be built before CheckStatusColumnsWidth runs, or that method's
 * loop bound stays 0 and it does nothing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Работа с Excel из отображения результатов чтения измерителя
    /// </summary>
    public class ExcelData
    {
        /// <summary>
        /// Kinds of cell that SetCellVal handles; the kind picks the value conversion, the number
        /// or date format and the extra fill and font from SetMeasDataTableStyle.
        /// </summary>
        private enum MeasTableElem
        {
            ColumnHeader, FirstCellInRow, FixDateTime, Common
        }

        /// <summary>
        /// Column puts each legend label in its own row of one column; Row puts the labels side by
        /// side in merged ranges. The field starts as Column and nothing in this class changes it.
        /// </summary>
        private enum StatusTableShowType { Row, Column }
        private static StatusTableShowType StatusTableType = StatusTableShowType.Column;

        private const int AddColorCellsN = 0;       // доп. столбцы для цветной области статусного поля
        private const int StatusN = 7;              // 7 - число битов в статусном поле
        /// <summary>
        /// Kept in MeasureString pixels, not Excel width units; CheckStatusColumnsWidth divides it
        /// by 6. In this class it only ever grows and is never reset between exports.
        /// </summary>
        static double MaxWidth = 0;                 // максимальная ширина колонки состояний (для задания единой ширины)
        /// <summary>
        /// Stays 0 until CreateStatusTable assigns the column offset reached after the legend;
        /// CheckStatusColumnsWidth and AddStatusColumn read it.
        /// </summary>
        static int StatusColumnsOffset = 0;         // колонка первой ячейки состояния в таблице статусов
        private const int MaxTableColumnsN = 4;     // граница первых 4-х колонок таблицы (над ними описание таблицы)

        /// <summary>
        /// An empty value means Common cells keep their text and get no number format;
        /// GetMeasDataFormаt fills it.
        /// </summary>
        private static string XlNumberFormat = "";  //Number Format for measure data (#,##0.000 for example)

        /// <summary>Экспорт в Excel отображения результата чтения измерителя</summary>
        public static void ExportExcel(XLWorkbook workBook = null)
        {
            // After a failed load nothing is exported.
            if (fMain.ctrlData.cDataView.LoadDataErrFl)
            {
                // The warning appears only when no workbook is passed in and a description exists,
                // so an export into a supplied workbook returns silently.
                if ((workBook == null) && (fMain.ctrlData.cDataView.LoadDataErrDesc != ""))
                    Common.ShowWar(fMain.ctrlData.cDataView.LoadDataErrDesc);
                return;
            }

            // формирование массива таблиц
            DtTable[] DtTables = { GetRequestParsTable(), fMain.ctrlData.DtMeasChannels };

            // формирование листа Excel из DtTable[]
            ExcelOp.ExportExcel(DtTables, cConst.ITEM_DATA_CAP, 0, ExcelOp.BookmarkExportTypes.Data, workBook);
        }

        /// <summary>Таблица с параметрами чтения</summary>
        public static DtTable GetRequestParsTable()
        {
            // A two-column name/value table; each row takes a control caption as the name and the
            // displayed text as the value.
            DtTable DtPars = new DtTable();
            DtPars.Theme = TableTheme.LightBlue;
            DtPars.Caption = cConst.DATA_READING_PARS;

            DtPars.AddColumnToTable("System.String", "Params", cConst.PARAM_CAP);
            DtPars.AddColumnToTable("System.String", "Value", cConst.VALUE_CAP);

            // At most one reading-mode row is added; if neither radio button is checked, the table
            // starts with the value type row.
            if (fMain.ctrlData.rbIntervalAction.Checked)
            {
                DataRow DR = DtPars.AddNewRow();
                DR[0] = fMain.ctrlData.rbIntervalAction.Text;
                DR[1] = fMain.ctrlData.dtpStartDT.Text + " - " + fMain.ctrlData.dtpEndDT.Text;
            }
            else if (fMain.ctrlData.rbDeepAction.Checked)
            {
                DataRow DR = DtPars.AddNewRow();
                DR[0] = fMain.ctrlData.rbDeepAction.Text;
                DR[1] = fMain.ctrlData.cbDeepPeriodType.Text + " " + fMain.ctrlData.udDeepPeriodCount.Text;
            }

            DataRow DR1 = DtPars.AddNewRow();
            DR1[0] = fMain.ctrlData.lbValueType.Text;
            DR1[1] = fMain.ctrlData.cbValueType.Text;
            DataRow DR2 = DtPars.AddNewRow();
            DR2[0] = fMain.ctrlData.lbPeriodType.Text;
            DR2[1] = fMain.ctrlData.cbPeriodType.Text + " " + fMain.ctrlData.udPeriodCount.Value.ToString();

            // Joins the names of checked tariffs with ", ", so tariffs 0 and 2 checked give
            // "name0, name2"; with none checked the value is empty. Index j must address the same
            // tariff in cMain.Data.Tariff and in lvTariff.Items.
            string MeasStr = "";                // цикл по измерителям
            for (int j = 0; j < cMain.Data.TariffCount; j++)
            {
                if (cMain.Data.Tariff[j].Checked)
                {
                    if (MeasStr != "")
                        MeasStr += ", ";
                    MeasStr += fMain.ctrlData.lvTariff.Items[j].Text;
                }
            }
            DataRow DR3 = DtPars.AddNewRow();
            DR3[0] = "Измерители";
            DR3[1] = MeasStr;

            return DtPars;
        }

        /// <summary>Подготовка таблицы с измер. кан. и заполнение ее заголовка</summary>
        public static void PrepairMeasChannelsTable(DtTable dt, ListView lvMeasChannels)
        {
            // A null list view leaves dt untouched, including any columns it already has.
            if (lvMeasChannels == null)
                return;

            dt.Theme = TableTheme.LightBlue;
            dt.Caption = cConst.MEAS_CHANNELS;
            // Columns are cleared so each call rebuilds them: one string column per list view
            // column, named par0, par1 and so on, with the header text as caption.
            dt.Dt.Columns.Clear();
            for (int i = 0; i < lvMeasChannels.Columns.Count; i++)
                dt.AddColumnToTable("System.String", "par" + i.ToString(), lvMeasChannels.Columns[i].Text, true);
        }
    
        /// <summary>Создание таблицы состояний</summary>
        public static void CreateStatusTable(IXLWorksheet ws, ref int rowOffset, int colOffset)
        {
            // Because colOffset is increased before the first write, the legend starts one column
            // to the right of the offset passed in.
            colOffset++;                         // пробел между двумя таблицами

            // название таблицы
            AddStatusArea(fMain.ctrlData.cDataView.lbStateCap, ws, ref rowOffset, ref colOffset, true);

            // цветных областей в строке
            const int addColorCellsN = 0;
            // формирование столбцов
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit0, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit1, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit2, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit3, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit4, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit5, ws, ref rowOffset, ref colOffset, false, addColorCellsN);
            AddStatusArea(fMain.ctrlData.cDataView.lbStateBit6, ws, ref rowOffset, ref colOffset, false, addColorCellsN);

            // координаты в дальнейшем: colOffset - координата таблицы данных; StatusColumnsOffset - столбца состояний
            StatusColumnsOffset = colOffset;

            // Column mode example, called with rowOffset 1 and colOffset 0: the caption and 7 bits
            // fill column 1, rows 1 to 8, rowOffset reaches 9 and this line makes it 10, leaving
            // row 9 blank. In Row mode the labels fill row 1 and rowOffset is untouched, so two
            // increments give 3 and row 2 stays blank.
            rowOffset++;                         // пробел между двумя таблицами
            if (StatusTableType == StatusTableShowType.Row)
                rowOffset++;                     // пробел между двумя таблицами
        }

        /// <summary> Добавление области в таблицу состояний </summary>
        public static void AddStatusArea(Label lb, IXLWorksheet ws, ref int rowOffset, ref int colOffset, bool boldFl = false, int addColorCellsN = 0)
        {
            IXLStyle TableCellStyle = null;
            if (StatusTableType == StatusTableShowType.Column)
            {
                IXLCell TableCell = ws.Cell(rowOffset, colOffset);
                TableCell.Value = lb.Text;
                TableCellStyle = TableCell.Style;
                rowOffset++;
            }
            else if (StatusTableType == StatusTableShowType.Row)
            {
                // Merges 1 + addColorCellsN cells, adds them to the named range "Titles" and moves
                // colOffset past them; with addColorCellsN 0 this is a single cell.
                IXLRange TableRange = ws.Range(rowOffset, colOffset, rowOffset, colOffset + addColorCellsN).Merge().AddToNamed("Titles");
                TableRange.Value = lb.Text;
                TableCellStyle = TableRange.Style;
                colOffset++;
                colOffset += addColorCellsN;
            }

            // The fill copies the label's BackColor through its ARGB value, so the sheet shows the
            // colours used on the form.
            TableCellStyle.Fill.BackgroundColor = XLColor.FromArgb(lb.BackColor.ToArgb());
            TableCellStyle.Border.OutsideBorder = XLBorderStyleValues.Thin;
            TableCellStyle.Font.Bold = boldFl;

            // для единой ширины
            if (MaxWidth < fMain.GraphicsObj.MeasureString(lb.Text, lb.Font).Width)
                MaxWidth = fMain.GraphicsObj.MeasureString(lb.Text, lb.Font).Width;
        }

        /// <summary>Подрезка колонок состояний по минимуму, так чтобы не влезло значение, если колонка состояний длинная</summary>
        public static void CheckStatusColumnsWidth(IXLWorksheet ws)
        {
            // 6 - примерно ширина символа
            double MinWidth = MaxWidth / 6;
            // ClosedXML columns start at 1; only columns before StatusColumnsOffset are widened,
            // never narrowed. For example, MaxWidth 120 px gives a minimum width of 20.
            for (int j = 1; j < StatusColumnsOffset; j++)
            {
                if (ws.Column(j).Width < MinWidth)
                    ws.Column(j).Width = MinWidth;
            }
        }

        /// <summary> Добавление отображения результатов чтения прибора </summary>
        public static void AddMeasDataTable(IXLWorksheet ws, ref int rowOffset, ref int colOffset)
        {
            // Writes use t, so the caller's colOffset is not changed even though it is passed by
            // ref; rowOffset ends on the row after the last data row.
            int t = colOffset;
            ListView.ColumnHeaderCollection Columns = fMain.ctrlData.cDataView.lvData.Columns;
            
            //Define Number Format For Measures Data
            XlNumberFormat = GetMeasDataFormаt();

            // Список колонок
            for (int j = 0; j < Columns.Count; j++)
            {
                // A column whose header equals STATE_CAP expands to StatusN merged header cells
                // and moves t by StatusN; every other column takes one cell.
                if (Columns[j].Text == cConst.STATE_CAP)
                    AddStatusColumn(ws, ref rowOffset, ref t, Columns[j].Text);
                else
                {
                    SetCellVal(rowOffset, t, Columns[j].Text, MeasTableElem.ColumnHeader, ws);
                    t++;    // 1-а ячейка под название столбца
                }
            }
            // Data rows start directly under the header row.
            rowOffset++;
            ListView lvData = fMain.ctrlData.cDataView.lvData;

            // Колонки в строках
            for (int i = 0; i < lvData.Items.Count; i++)
            {
                // Resetting t keeps every row aligned with the header columns written above.
                t = colOffset;  // сбрасываем счетчик после каждой строки
                for (int j = 0; j < Columns.Count; j++)
                {
                    if (Columns[j].Text == cConst.STATE_CAP)
                    {
                        int iState;
                        // A non-numeric state writes no cells but still skips its StatusN
                        // columns, so later cells in that row stay under their headers.
                        if (int.TryParse(lvData.Items[i].SubItems[j].Text, out iState))
                        {
                            // k runs from 4 to 10; k - MaxTableColumnsN gives bit indexes 0 to 6
                            // for GetStatusColor, one coloured cell per bit.
                            const int count = MaxTableColumnsN + StatusN;
                            for (int k = MaxTableColumnsN; k < count; k++)
                            {
                                IXLCell xlCell = ws.Cell(rowOffset, t);
                                xlCell.Style.Fill.BackgroundColor = XLColor.FromArgb(ucDataViewer.GetStatusColor(iState, k - MaxTableColumnsN).ToArgb());
                                SetMeasDataTableStyle(xlCell.Style);
                                t++;
                            }
                            // The range covers the seven cells just written in this row, drawing
                            // one double outline around the whole state.
                            ws.Range(rowOffset, t - 7, rowOffset, t - 1).Style.Border.OutsideBorder = XLBorderStyleValues.Double;  // типа горизонтальная линия состояния
                        }
                        else
                            t += StatusN;
                    }
                    else
                    {
                        MeasTableElem elem;
                        // The first column of each row is bold on white and gets the date-time
                        // format; the fix-time column gets a fixed date format.
                        if (j == 0)
                            elem = MeasTableElem.FirstCellInRow;
                        else if (Columns[j].Text == cConst.FIX_DT_CAP)
                            elem = MeasTableElem.FixDateTime;
                        else
                            elem = MeasTableElem.Common;
                        SetCellVal(rowOffset, t, lvData.Items[i].SubItems[j].Text, elem, ws);
                        t++;
                    }
                }
                rowOffset++;
            }
        }

        private static void SetCellVal(int rowOffset, int colOffset, string text, MeasTableElem elem, IXLWorksheet ws)
        {
            // The text is written first; Common cells may then replace it with a parsed double.
            IXLCell xlCell = ws.Cell(rowOffset, colOffset);
            xlCell.Value = text;

            if (elem == MeasTableElem.Common)
            {
                // The "----------" placeholder, and any text when no format is set, stay as text.
                // Text that fails to parse keeps its string value but still gets the number
                // format.
                if (text != "----------" && XlNumberFormat != "")
                {
                    if (double.TryParse(text, out double number)) xlCell.Value = number;
                    xlCell.Style.NumberFormat.Format = XlNumberFormat;
                }
                else
                    xlCell.Value = text;
            }
            else if (elem == MeasTableElem.FixDateTime)
            {
                if (text == "----------")
                    xlCell.Value = text;
                else
                    xlCell.Style.DateFormat.Format = "dd.MM.yyyy HH:mm:ss";
            }
            else
            {
                // Header and first-row cells get the program's date-time format string from cMain.
                xlCell.Style.DateFormat.Format = cMain.GetDateTimeStringFromat();
            }

            SetMeasDataTableStyle(xlCell.Style, elem);
            // Column width only grows to fit the widest text written into that column.
            SetColumnWidth(text, ws, colOffset);
        }
        
        /// <summary>расчет и установка ширины колонки</summary>
        private static void SetColumnWidth(string text, IXLWorksheet ws, int colOffset)
        {
            // 6 - примерно ширина симводла
            double LongStr = fMain.GraphicsObj.MeasureString(text, System.Drawing.SystemFonts.DefaultFont).Width / 6;
            // Pixel width in the default system font divided by 6 gives Excel width units; for
            // example, 60 px gives 10.
            if (ws.Column(colOffset).Width < LongStr)
                ws.Column(colOffset).Width = LongStr;
        }

        /// <summary>Добавление колонки с состоянием</summary>
        private static void AddStatusColumn(IXLWorksheet ws, ref int rowOffset, ref int colOffset, string text)
        {
            // первая строка таблицы - заголовок
            IXLRange xlRange = ws.Range(rowOffset, colOffset, rowOffset, colOffset + StatusN - 1).Merge().AddToNamed("Titles");
            // The header text goes into the merged range that spans all StatusN columns.
            xlRange.Value = text;
            SetMeasDataTableStyle(xlRange.Style, MeasTableElem.ColumnHeader);

            // параметры колонки состояний при открытииExcel
            for (int j = colOffset; j < (colOffset + StatusN); j++)
            {
                // в зависимости от типа колонки состояния, меняем ширину ее колонки
                if (StatusTableType == StatusTableShowType.Column && j > MaxTableColumnsN)
                    ws.Column(j).Width = 1;
                else if (StatusTableType == StatusTableShowType.Row && j >= StatusColumnsOffset)
                    ws.Column(j).Width = 1;
            }

            // Before this line, the loop sets each status column to width 1: in Column mode the
            // columns above MaxTableColumnsN, in Row mode those from StatusColumnsOffset.
            // colOffset then moves past all StatusN columns, for example from 5 to 12.
            colOffset += StatusN;
        }

        /// <summary>Добавление общих атрибутов стиля ячейки</summary>
        private static void SetMeasDataTableStyle(IXLStyle style, MeasTableElem elem = MeasTableElem.Common)
        {
            // Every kind gets a thin border and centring. Only ColumnHeader and FirstCellInRow
            // also change fill and font, so state cells keep the bit colour set just before the
            // call.
            style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

            switch (elem)
            {
                case MeasTableElem.ColumnHeader:
                    style.Fill.BackgroundColor = XLColor.FromArgb(79, 129, 189);
                    style.Font.FontColor = XLColor.White;
                    style.Font.Bold = true;
                    break;
                case MeasTableElem.FirstCellInRow:
                    style.Fill.BackgroundColor = XLColor.White;
                    style.Font.FontColor = XLColor.Black;
                    style.Font.Bold = true;
                    break;
            }
        }

        /// <summary>Возвращает формат числа для данных</summary>
        private static string GetMeasDataFormаt()
        {
            // Определяем формат данных, если выбран формат данных F
            if (cMain.DataPage.ValueFormat == "") return "";
            // Finds "F" anywhere in ValueFormat and parses the rest as the precision, so "F3"
            // gives 3. Inputs with no "F", a bare "F" or "F2x" return "".
            int Ind = cMain.DataPage.ValueFormat.IndexOf("F");
            if (Ind < 0) return "";
            int Prec;
            if (!int.TryParse(cMain.DataPage.ValueFormat.Substring(Ind + 1), out Prec)) return "";

            // Number Format (#,##0.000 for example)
            string FracPart = (Prec > 0) ? "0." : "0";
            // Precision 3 gives FracPart "0.000" and 0 gives "0". A negative precision skips both
            // loops, giving "#,0".
            for (int j = 0; j < Prec; j++) FracPart += "0";
            // For a precision of 3 this yields "#,###", and the result is "#,###0.000". Precision
            // 0 gives "#,0".
            string IntPart = "#,";
            for (int j = 0; j < Prec; j++) IntPart += "#";

            return IntPart + FracPart;
        }
    }
}
