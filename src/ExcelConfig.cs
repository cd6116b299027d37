using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Работа с Excel из конфигурации
    /// </summary>
    public class ExcelConfig
    {
        /// <summary>Формирование Excel отчета по конфигурации</summary>
        public static void ExportExcel(XLWorkbook workBook = null)
        {
            // One table per configuration group, kept in the same order as ListGroups so the sheet
            // lists the groups as the tab shows them.
            List<DtTable> DtTables = new List<DtTable>();

            // на каждую группу параметров отдельная таблица
            List<ucConfigGroup> groups = fMain.ctrlConfiguration.ListGroups;
            for (int j = 0; j < groups.Count; j++)
            {
                // The group caption becomes the table title. An empty group list still reaches
                // ExportExcel with an empty array.
                DtTables.Add(ExcelOp.GetDtFromListView(groups[j].lvConfig, groups[j].Caption));
            }

            // формирование листа Excel из DtTable[]
            ExcelOp.ExportExcel(DtTables.ToArray(), cConst.ITEM_CONFIG_CAP, cMain.ConfigPage.FillType,
                ExcelOp.BookmarkExportTypes.Common, workBook);
        }
    }
}
