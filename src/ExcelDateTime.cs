/*
 * Keeps three fixed-shape DataTables as static fields, built once from the column and row caption
 * arrays: local time, GMT time and the deviation between device and computer. Export first copies
 * the current text of the date/time control's text boxes into fixed cells, then hands all three
 * tables to ExcelOp.ExportExcel as one sheet. Because the tables are static and reused, each fill
 * overwrites the same cells rather than adding rows.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Работа с Excel из вкладки дата/время
    /// </summary>
    public class ExcelDateTime
    {
        ///<summary>Индексы таблиц даты и времени</summary>
        public enum TablesIndex : byte { LocalTime, GmtTime, DeviceTimeDeviation, N }

        /// <summary>Столбцы для таблицы даты и времени в части Gmt</summary>
        public static DtColumn[] DateTimeCols = { 
            new DtColumn( "DevicePar", "System.String", cConst.PARAM_CAP ),
            new DtColumn( "Device", "System.String", cConst.DEVICE_CAP ),
            new DtColumn( "Сomputer", "System.String", cConst.COMPUTER_CAP ) };

        /// <summary>Индексы столбцов таблиц даты и времени</summary>
        private enum DateTimeColsIndex : byte { Param, Device, Computer };

        /// <summary>Строчки для таблиц даты и времени в части Local</summary>
        public static string[] DateTimeLocalRows = { cConst.TIME_ZONE_CAP, cConst.SEASON_CAP, cConst.DT_CAP, cConst.WEEKDAY_CAP };

        /// <summary>Строчки для таблиц даты и времени в части Gmt</summary>
        public static string[] DateTimeGmtRows = { cConst.DT_CAP, cConst.WEEKDAY_CAP };

        /// <summary>Столбцы для таблицы отклонений</summary>
        public static DtColumn[] DeviceDeviationCols = { 
            new DtColumn( "LocalTime", "System.String", cConst.LOCAL_DT_CAP ),
            new DtColumn( "GmtTime", "System.String", cConst.GMT_DT_CAP ) };

        /// <summary>Индексы столбцов таблицы отклонений</summary>
        private enum DeviceDeviationColsIndex : byte { LocalTime, GmtTime };

        /// <summary>Таблицы даты и времени</summary>
        public static DtTable[] Tables = { 
            new DtTable( DateTimeCols, DateTimeLocalRows.Count(), DateTimeLocalRows, cConst.LOCAL_DT_CAP ),  //Local
            new DtTable( DateTimeCols, DateTimeGmtRows.Count(), DateTimeGmtRows, cConst.GMT_DT_CAP ),  //Gmt
            new DtTable( DeviceDeviationCols, 1, null, cConst.DT_DIFF_CAP )  //Отклонение
        };
       
        /// <summary>Экспорт в Excel даты/времени</summary>
        public static void Export(XLWorkbook workBook = null)
        {
            // Refreshes the cells just before export. If the control is null, the tables keep
            // whatever the previous fill left.
            DateTimeTablesFill();

            ExcelOp.ExportExcel(Tables, cConst.ITEM_DT_CAP, 0, ExcelOp.BookmarkExportTypes.Common, workBook);
        }

        /// <summary>Заполнение таблцы из контрола даты/времени</summary>
        public static void DateTimeTablesFill()
        {
            // A null control leaves every cell as it was.
            if (fMain.ctrlDateTime == null)
                return;

            // ExcelDateTime.Tables[ExcelDateTime.TablesIndex.LocalTime]
            DataRowCollection DRC = Tables[0].Dt.Rows;

            // Tables 0, 1 and 2 follow the TablesIndex order. t walks rows in DateTimeLocalRows
            // order (time zone, season, date-time, weekday); the postfix increment on the second
            // assignment moves to the next row only after both the Device and Computer cells are
            // set.
            int t = 0;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevTZ.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysTZ.Text;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevDlt.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysDlt.Text;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevDT.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysDT.Text;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevWD.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysWD.Text;

            // ExcelDateTime.Tables[ExcelDateTime.TablesIndex.GmtTime] 
            DRC = Tables[1].Dt.Rows;

            // The GMT table has two rows, date-time then weekday, matching DateTimeGmtRows.
            t = 0;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevGmt.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysGmt.Text;
            DRC[t][(int)DateTimeColsIndex.Device] = fMain.ctrlDateTime.tbDevGmtWD.Text;
            DRC[t++][(int)DateTimeColsIndex.Computer] = fMain.ctrlDateTime.tbSysGmtWD.Text;

            // ExcelDateTime.Tables[ExcelDateTime.TablesIndex.DeviceTimeDeviation] 
            DRC = Tables[2].Dt.Rows;

            // The deviation table was created with one row and no row captions; local and GMT
            // differences go into its two columns, and the final t++ has no further effect.
            t = 0;
            DRC[t][(int)DeviceDeviationColsIndex.LocalTime] = fMain.ctrlDateTime.tbLocalDifference.Text;
            DRC[t++][(int)DeviceDeviationColsIndex.GmtTime] = fMain.ctrlDateTime.tbGmtDifference.Text;

        }
    }
}
