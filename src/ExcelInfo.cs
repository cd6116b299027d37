using System.Windows.Forms;
using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Работа с Excel из информации
    /// </summary>
    public class ExcelInfo
    {
        /// <summary>Формирование Excel отчета по информации</summary>
        public static void ExportExcel(XLWorkbook workBook = null)
        {
            // формирование массива таблиц
            DtTable[] DtTables = { ExcelOp.GetDtFromListView(fMain.ctrlInformation.lvInfo) };

            // формирование листа Excel из DtTable[]
            ExcelOp.ExportExcel(DtTables, cConst.ITEM_INFO_CAP, 0, ExcelOp.BookmarkExportTypes.Common, workBook);
        }
    }
}
