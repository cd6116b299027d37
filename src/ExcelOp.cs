/*
 * Builds Excel workbooks with ClosedXML from in-memory DtTable objects and saves them to a file
 * the user picks in a save dialog. ExportExcel is the main path: it picks a sheet name, and when
 * no workbook is passed in it asks for a path, creates the workbook and runs the progress dialog.
 * It then writes a device summary table and each given table below it, advancing one shared row
 * offset, fits column widths and saves. When a workbook is passed in, the caller handles saving
 * and the progress dialog. ExportExcelBookmarkNode uses this to walk a tree selection, select each
 * leaf and let that page's exporter add sheets to one shared workbook, with
 * ExportDeviceBookmarkTreeFl raised for the duration of the walk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using ClosedXML.Excel;
using System.Threading;
using System.Data;

namespace AdminTools
{
    public class ExcelOp
    {
        /// <summary>
        /// Holds the column span of a table's merged caption. AddTable puts a fresh instance in
        /// dt.Tag, AddTableCaption fills it and CorrectColumnsWidthToTableCaption reads it; without
        /// a caption both fields stay 0.
        /// </summary>
        public class TableAddData
        {
            public int StartColumn;
            public int EndColumn;
        }
        /// <summary>
        /// Data makes ExportExcel append a status table and a measurement table after the given
        /// tables, and it costs one more progress step.
        /// </summary>
        public enum BookmarkExportTypes : byte
        {
            Common,
            Data
        }

        /// <summary>
        /// Two string columns, parameter and value; the row labels go in column 0 and GetDeviceDt
        /// fills column 1.
        /// </summary>
        public static DtColumn[] ExportDeviceCols = new DtColumn[2] {new DtColumn("DevicePar", "System.String", cConst.PARAM_CAP, "", null, true),
                                                                     new DtColumn("DeviceVal", "System.String", cConst.VALUE_CAP, "", null, true) }; 
        /// <summary>
        /// Prepended only when ExchangeMode is 1, so the value rows in GetDeviceDt shift down by
        /// one.
        /// </summary>
        public static string[] ExportDeviceNetworkRows = new string[1] { cConst.NETWORK_DEVICE_NAME_CAP };
        /// <summary>
        /// The order must match the order of the assignments in GetDeviceDt, which fills rows by a
        /// running index.
        /// </summary>
        public static string[] ExportDeviceRows = new string[5] { cConst.DEVICE_TYPE_CAP,
                                                                         cConst.SERIAL_NUMBER_CAP,
                                                                         cConst.ADDRESS_CAP +"/" + cConst.IDENTIFIER_CAP,
                                                                         cConst.BOOKMARK_NAME,
                                                                         cConst.DT_EXPORT
        };

        /// <summary>
        /// ExportExcel starts writing at RowOffset + 1, so the first table begins on row 2 and row
        /// 1 stays empty.
        /// </summary>
        public const int RowOffset = 1;
        public const int ColOffset = 0;
        /// <summary>
        /// Excel limits worksheet names to 31 characters.
        /// </summary>
        private const int WorkSheetNameLenMax = 31;
        public const int ExcelFileNameLenMax = 80;
        /// <summary>
        /// Divisor from measured caption pixels to column width units; a caption 120 px wide needs
        /// a width of 20.
        /// </summary>
        public const int PixelsWidthToExcelWidthCof = 6;

        /// <summary>
        /// True only while ExportExcelBookmarkNode walks the tree; its finally block clears it
        /// again.
        /// </summary>
        public static volatile bool ExportDeviceBookmarkTreeFl = false;


        /// <summary>
        /// Builds the device summary table. With ExchangeMode 1 it has 6 rows (indices 0 to 5),
        /// otherwise 5; r moves through them in the label order.
        /// </summary>
        public static DtTable GetDeviceDt()
        {
            List<string> l = new List<string>();
            if (cGroup.ExchangeMode == 1)
                l.AddRange(ExportDeviceNetworkRows);
            l.AddRange(ExportDeviceRows);
            DtTable dt = new DtTable(ExportDeviceCols, l.Count, l.ToArray(), "");
            dt.Caption = cConst.DEVICE_CAP;
            dt.Theme = TableTheme.Violet;

            int r = 0;
            int c = 1;
            if (cGroup.ExchangeMode == 1)
                dt.Dt.Rows[r++][c] = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption;
            dt.Dt.Rows[r++][c] = cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].Caption;
            dt.Dt.Rows[r++][c] = cMain.DeviceDesc.SerialNumber;
            dt.Dt.Rows[r++][c] = GetAddrIdent();
            // Drops the first segment of the bookmark tree path.
            dt.Dt.Rows[r++][c] = GetPath(fMain.ThisObj.GetBorkmarkTreePath());
            dt.Dt.Rows[r++][c] = ExcelOp.GetCurDateTimeString();

            return dt;
        }
        /// <summary>
        /// An address of 0 means the device is shown by its Identifier string instead of a number.
        /// </summary>
        private static string GetAddrIdent()
        {
            if (cMain.DeviceDesc.dAddress == 0)
                return cMain.DeviceDesc.Identifier;
            return cMain.DeviceDesc.dAddress.ToString();
        }
        /// <summary>
        /// Returns the text after the first backslash: "A\B\C" gives "B\C", "A\" gives "", and a
        /// path with no backslash comes back unchanged.
        /// </summary>
        private static string GetPath(string path)
        {
            if (path == "")
                return "";
            int i = 0;
            for (i = 0; i < path.Length; ++i)
                if (path[i] == '\\')
                    break;
            if (i >= path.Length)
                return path;
            ++i;
            return path.Substring(i, path.Length - i);
        }
        public static void ExportExcel(DtTable[] dtTables, string bookmarkCaption, Byte FillType = 0, BookmarkExportTypes exportType = BookmarkExportTypes.Common, XLWorkbook workBook = null)
        {
            bool bookIsCreated = workBook != null;

            // The active tree node's text wins over the argument; the argument is used only when
            // no node is active. The chosen name is then cleaned and cut to 31 characters.
            string curCaption = GetBookmarkName();
            if (curCaption == "")
                curCaption = bookmarkCaption;
            bookmarkCaption = CorrectString(curCaption, WorkSheetNameLenMax);

            string dbFilePath = "";

            if (workBook == null)
            {
                dbFilePath = ExcelOp.GetDbFilePath(bookmarkCaption);
                // An empty path means the dialog was cancelled or the file is in use, and nothing
                // is written.
                if (dbFilePath == "")
                    return;
                workBook = new XLWorkbook();
            }

            bookmarkCaption = MakeUnequeWorkSheetCaption(workBook, bookmarkCaption);
            IXLWorksheet ws = workBook.Worksheets.Add(bookmarkCaption);
            // One local offset is shared by every table on the sheet; each add moves it past what
            // was written.
            int rowOffset = RowOffset + 1;
            try
            {
                // The dialog is created only when none exists, so an outer tree export keeps its
                // own. Steps are one per table plus one, plus one for Data and one for saving: 3
                // tables, Data and a new workbook give 6.
                if (!cMain.IsProgressDlgExists())
                {
                    double pMax = dtTables.Length + 1;
                    if (exportType == BookmarkExportTypes.Data)
                        ++pMax;
                    if (!bookIsCreated)
                        ++pMax;
                    cMain.CreateProgressDlg(pMax, pMax);
                }

                DeviceTableAdd(ws, ref rowOffset);
                if (!bookIsCreated)
                    cMain.AddToProgressDlg(1, false);

                for (int i = 0; i < dtTables.Length; ++i)
                {
                    // With FillType 1 each table gets its own sheet named after its cleaned
                    // caption. The first table renames the sheet that already holds the device
                    // table; later tables add new sheets and restart at row 2.
                    if (FillType == 1)
                    {
                        string curCaptOld = CorrectString(dtTables[i].Caption, WorkSheetNameLenMax);
                        curCaption = MakeUnequeWorkSheetCaption(workBook, curCaptOld);
                        if (i > 0)
                        {
                            rowOffset = RowOffset + 1;
                            ws = workBook.Worksheets.Add(curCaption);
                        }
                        else
                            if (curCaptOld != ws.Name)
                                ws.Name = curCaption;
                    }

                    AddTable(ws, ref rowOffset, dtTables[i]);
                    if (FillType == 1)
                        ws.Columns().AdjustToContents();
                    if (!bookIsCreated)
                        cMain.AddToProgressDlg(1, false);
                }
                // Column widths are fitted before the measurement table is added, so its contents
                // do not take part in that fit.
                if (exportType == BookmarkExportTypes.Data)
                {
                    ExcelData.CreateStatusTable(ws, ref rowOffset, 0);
                    if (!bookIsCreated)
                        cMain.AddToProgressDlg(1, false);

                    int row = 1;
                    ws.Columns().AdjustToContents();
                    ExcelData.CheckStatusColumnsWidth(ws);
                    ExcelData.AddMeasDataTable(ws, ref rowOffset, ref row);
                }
                else
                {
                    // After fitting, columns under merged captions are widened so a caption wider
                    // than its columns still fits.
                    ws.Columns().AdjustToContents();
                    CorrectColumnsWidthToTableCaption(ws, dtTables);
                }

                if (!bookIsCreated)
                {
                    workBook.SaveAs(dbFilePath);
                    if (!bookIsCreated)
                        cMain.AddToProgressDlg(1, false);
                }
                // Lets the message loop run and pauses briefly before the progress dialog is
                // closed.
                Application.DoEvents();
                Thread.Sleep(100);
            }
            catch (Exception ex1)
            {
                // An out-of-memory failure is turned into an application exception with a readable
                // message; every other exception is rethrown as it is.
                if (ex1.GetType() == typeof(OutOfMemoryException))
					ex1 = Common.CreateException(cConst.ERR_OUT_OF_MEMORY_READ_MEAS_DATA_CAP, "_APPLICATION CONTROL EXCEPTION_");
				throw ex1;
            }
            finally
            {
                // The dialog is closed only when this call owns the workbook; a tree export closes
                // its own.
                if (!bookIsCreated)
                    cMain.CloseProgressDlg();
            }
        }

        /// <summary>
        /// Writes an optional caption, then the table with its header row, and leaves one blank row
        /// after it. Example: rowOffset 2 with a caption and 5 rows puts the caption on row 2, the
        /// header on row 3 and data on rows 4 to 8, and the next table starts on row 10.
        /// </summary>
        public static void AddTable(IXLWorksheet ws, ref int rowOffset, DtTable dt)
        {
            // An empty DataTable gets one blank row so the inserted table still has a data row.
            if (dt.Dt.Rows.Count == 0)
                dt.Dt.Rows.Add();
            TableAddData tAddData = new TableAddData();
            // Replaced on every call, so a previous span stored on this DtTable is dropped.
            dt.Tag = tAddData;

            if (dt.Caption != "")
                AddTableCaption(ws, ref rowOffset, dt);
            IXLTable tbl = ws.Cell(rowOffset,1).InsertTable(dt.Dt);

            // A null Theme keeps the library default. A captioned table still needs a Theme,
            // because AddTableCaption reads its caption color.
            if (dt.Theme != null)
                if (dt.Theme.XLTheme != XLTableTheme.None)
                    tbl.Theme = dt.Theme.XLTheme;
            rowOffset += dt.Dt.Rows.Count + 1 + 1; //dt.Dt.Rows.Count -> Строки таблицы
        }
        /// <summary>
        /// Merges one row across all the table's columns, adds it to the named range "Titles" and
        /// records the span in the TableAddData that AddTable stored in dt.Tag, so it must run
        /// after that assignment.
        /// </summary>
        public static void AddTableCaption(IXLWorksheet ws, ref int rowOffset, DtTable dt)
        {
            IXLRange r = ws.Range(rowOffset, 1, rowOffset, dt.Dt.Columns.Count);
            r.Merge().AddToNamed("Titles");
            r.Value = dt.Caption;
            IXLStyle rangeStyle = r.Style;
            rangeStyle.Font.Bold = true;
            rangeStyle.Font.FontColor = ClosedXML.Excel.XLColor.CoolBlack;
            rangeStyle.Fill.BackgroundColor = dt.Theme.CaptionBackgroundColor;
            rangeStyle.Border.OutsideBorder = XLBorderStyleValues.Thin;
            rangeStyle.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            TableAddData tAddData = (TableAddData)dt.Tag;
            tAddData.StartColumn = 1;
            tAddData.EndColumn = dt.Dt.Columns.Count;
            rowOffset += 1; //заголовок таблицы;
        }

        static void CorrectColumnsWidthToTableCaption(IXLWorksheet ws, DtTable[] dtTables)
        {
            for (int i=0; i<dtTables.Length; ++i)
                CorrectColumnsWidthToTableCaption(ws, dtTables[i]);

        }
        /// <summary>
        /// Measures the caption with the service menu font, converts it to width units and adds any
        /// shortfall to the last spanned column. Example: 180 px gives 30; columns of 10 and 12
        /// total 22, so the last column grows by 8.
        /// </summary>
        static void CorrectColumnsWidthToTableCaption(IXLWorksheet ws, DtTable dt)
        {
            if (dt.Caption == "")
                return;
            TableAddData tData = (TableAddData)dt.Tag;
            Font fnt = new Font(fMain.ThisObj.itmService.Font, FontStyle.Regular);
            double capWidth = fMain.GraphicsObj.MeasureString(dt.Caption, fnt).Width / PixelsWidthToExcelWidthCof;
            double width = 0;
            for (int i = tData.StartColumn; i <= tData.EndColumn; ++i)
                width += ws.Column(i).Width;
            if (capWidth > width)
                ws.Column(tData.EndColumn).Width += capWidth - width;
        }
        public static void DeviceTableAdd(IXLWorksheet ws, ref int rowOffset)
        {
            AddTable(ws, ref rowOffset, ExcelOp.GetDeviceDt());
        }

        /// <summary>
        /// Suggests a file name built from the device name, the bookmark and the date. Returns ""
        /// if the dialog is cancelled, or if the chosen file cannot be opened, after showing a
        /// warning.
        /// </summary>
        public static string GetDbFilePath(string bookmarkName)
        {
            string fileName = ExcelOp.GetDeviceName();
            if (bookmarkName != "")
            {
                fileName += " ";
                fileName += bookmarkName;
            }
            string dbFilePath = GetDbFilePath_(fileName, false);
            if (dbFilePath == "")
                return "";
            if (ExcelOp.IsFileInUse(dbFilePath))
            {
                Common.ShowWar(cConst.CANT_OPEN_SELECTED_EXCEL_FILE);
                return "";
            }
            return dbFilePath;
        }
        /// <summary>
        /// Reuses the main form's save dialog. With xlsFl false only the .xlsx filter is offered,
        /// and overwrite prompts are turned off.
        /// </summary>
        static string GetDbFilePath_(string fileNamePrefix = "", bool xlsFl = true)
        {
            string result = "";
            SaveFileDialog f = fMain.ThisObj.SaveFileDialog1;
            f.RestoreDirectory = false;
            f.Filter = cConst.EXCEL_FILE + " (*.xlsx)|*.xlsx";
            if (xlsFl)
                f.Filter += "|" + cConst.EXCEL_FILE + " (*.xls)|*.xls";
            f.DefaultExt =  "*.xlsx";
            if (fileNamePrefix != "")
                fileNamePrefix += " ";
            f.FileName = fileNamePrefix + GetCurDateString();
            f.CreatePrompt = false;
            f.OverwritePrompt = false;
            Application.DoEvents();
            if (f.ShowDialog(Form.ActiveForm) == DialogResult.OK)
                result = f.FileName;
            f.Dispose();
            return result;
        }

        /// <summary>
        /// A file that does not exist is not in use. An existing file counts as in use when opening
        /// it raises an IOException, which happens when another process holds it locked.
        /// </summary>
        public static bool IsFileInUse(string path)
        {
            if (!File.Exists(path))
                return false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return false;
        }
        public static string GetCurDateString()
        {
            return GetCurDateString(DateTime.Today);
        }
        /// <summary>
        /// Formats the date as year.month.day with a two-digit month and day; month 3 becomes "03".
        /// </summary>
        public static string GetCurDateString(DateTime dt)
        {
            string result = dt.Year.ToString() + "." +
                              ExcelOp.CorrectDateVal(dt.Month.ToString()) + "." +
                              ExcelOp.CorrectDateVal(dt.Day.ToString());
            return result;
        }
        /// <summary>
        /// Adds the time as hour:minute:second, each padded to two digits on the 0 to 23 hour
        /// scale.
        /// </summary>
        public static string GetCurDateTimeString()
        {
            DateTime now = DateTime.Now;
            string result = GetCurDateString(now) + " " +
                              ExcelOp.CorrectDateVal(now.Hour.ToString()) + ":" +
                              ExcelOp.CorrectDateVal(now.Minute.ToString()) + ":" +
                              ExcelOp.CorrectDateVal(now.Second.ToString());
            return result;
        }
        /// <summary>
        /// Pads only one-character values; longer ones are returned unchanged.
        /// </summary>
        public static string CorrectDateVal(string val)
        {
            if (val.Length == 1)
                val = "0" + val;
            return val;
        }

        /// <summary>
        /// In ExchangeMode 1 with valid indices it uses the network device caption, otherwise the
        /// module device caption if those indices are valid, and otherwise "".
        /// </summary>
        public static string GetDeviceName()
        {
            string name = "";
            if (cGroup.ExchangeMode == 1 && cSetting.CheckObjectIndexDeviceIndex(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex))
                name = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption;
            else
                if (cSetting.CheckModuleIdxVersionIdx(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx))
                    name = cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].Caption;
            return name;
        }
        public static string GetBookmarkName()
        {
            if (fMain.ThisObj.ActiveNode == null) return "";
            return fMain.ThisObj.ActiveNode.Text;
        }
        /// <summary>
        /// Cuts to lenMax first, then maps characters: / and \ become "-", : [ ] and ' become
        /// spaces, and ? * " are dropped, so the result can be shorter still. Example: "A/B:C?"
        /// gives "A-B C".
        /// </summary>
        private static string CorrectString(string s, int lenMax = 31)
        {
            List<char> chArr = new List<char>();
            int len = s.Length;
            if (len > lenMax)
                len = lenMax;
            for (int i=0; i<len; ++i)
                if (s[i] == '/' || s[i] == '\\')
                    chArr.Add('-');
                else
                    if (s[i] == ':' || s[i] =='[' || s[i]==']' || s[i]=='\'')
                        chArr.Add(' ');
                    else
                        if (s[i] != '?' && s[i] != '*' && s[i] != '"')
                            chArr.Add(s[i]);
            return new string(chArr.ToArray());
        }

        /// <summary>
        /// Columns are named col0, col1 and so on, with the header text as caption and "-" for a
        /// blank header. Each exported item needs at least as many subitems as there are columns.
        /// </summary>
        public static DtTable GetDtFromListView(ListView listView, string caption = "")
        {
            DtTable result = new DtTable(null, 0, null, "");
            result.Caption = caption;
            ListView.ColumnHeaderCollection cols = listView.Columns;
            for (int i = 0; i < cols.Count; ++i)
            {
                string hr = cols[i].Text;
                if (hr == "" || hr == " ")
                    hr = "-";
                result.AddColumnToTable("System.String", "col" + i.ToString(), hr, true, false, false, false, false) ;
            }
            for (int i = 0; i < listView.Items.Count; ++i)
            {
                ListViewItem item = listView.Items[i];
                // Only checked items are exported, with one string cell per column. A marked state
                // image counts as checked, as it does in .NET (Mono keeps the two apart).
                if (item.Checked || item.StateImageIndex > 0)
                {
                    DataRow dr = result.AddNewRow();
                    for (int j=0; j<cols.Count; ++j)
                        dr[j] = item.SubItems[j].Text;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rescans from the first sheet after every match, so the counter climbs until no sheet has
        /// the name: with "Data" and "Data (1)" taken, the result is "Data (2)". A base name that
        /// would exceed the limit is cut to 30 minus the suffix length, and the shortened base is
        /// kept for later suffixes.
        /// </summary>
        public static string MakeUnequeWorkSheetCaption(XLWorkbook workBook, string cap)
        {
            int unequeId = 0;
            string newCap = cap;
            for (int i=1; i<=workBook.Worksheets.Count; ++i)
                if (newCap == workBook.Worksheet(i).Name)
                {
                    string uniq = " (" + (++unequeId).ToString() + ")";
                    if (cap.Length + uniq.Length > WorkSheetNameLenMax)
                        cap = cap.Substring(0, 30 - uniq.Length);
                    newCap = cap + uniq;
                    i = 0;
                }

            return newCap;
        }
        /// <summary>
        /// The result of IsNodeAllowExportExcel; N means the node and its whole subtree are
        /// skipped.
        /// </summary>
        public enum TreeNodeTypes
        {
            Single,
            Group,
            N
        }

        /// <summary>
        /// A Group selection exports every eligible leaf into one workbook saved to a single file.
        /// Any other selection exports the current section through CommonExportExcel, which gets no
        /// workbook. Nodes with image index 12 leave the bookmark name out of the file name.
        /// </summary>
        public static void ExportExcelBookmarkNode(TreeView trView)
        {
            if (trView == null || trView.SelectedNode == null)
                return;
            if (IsNodeAllowExportExcel(trView.SelectedNode) == TreeNodeTypes.Group)
            {
                string bookmarkName = "";
                if (trView.SelectedNode.ImageIndex != 12)
                    bookmarkName = GetBookmarkName();
                string dbFilePath = GetDbFilePath(bookmarkName);
                if (dbFilePath == "")
                    return;
                // Starts at 1 for the save step; GetNodesN adds one for each leaf that will be
                // exported.
                int nodesN = 1;
                GetNodesN(trView.SelectedNode, ref nodesN);
                XLWorkbook workBook = new XLWorkbook();
                try
                {
                    cMain.CreateProgressDlg(nodesN, nodesN);
                    cMain.SetProgressActionCaption(cConst.EXPORT_TO_EXCEL);
                    ExportDeviceBookmarkTreeFl = true;
                    ExportExcelNode(trView.SelectedNode, workBook);
                    workBook.SaveAs(dbFilePath);
                    cMain.AddToProgressDlg(1, false);
                    Thread.Sleep(100);
                }
                finally
                {
                    cMain.CloseProgressDlg();
                    ExportDeviceBookmarkTreeFl = false;
                    // Re-enables the work area, which ExportExcelNode disables for each leaf.
                    fMain.ThisObj.pnlWorkArea.Enabled = true;
                    Application.DoEvents();
                }
            }
            else
            {
                if (cMain.SectionID < 0)
                    return;
                CommonExportExcel(cMain.SectionID, null);
            }
        }
        /// <summary>
        /// Counts leaves reached without passing through an N node; an N node stops the descent
        /// into its subtree.
        /// </summary>
        public static void GetNodesN(TreeNode node, ref int nodesN)
        {
            if (IsNodeAllowExportExcel(node) == TreeNodeTypes.N)
                return;
            if (node.Nodes.Count == 0)
            {
                ++nodesN;
                return;
            }
            for (int i = 0; i < node.Nodes.Count; ++i)
                    GetNodesN(node.Nodes[i], ref nodesN);
        }
        /// <summary>
        /// Each leaf is selected in tvFunction and the message loop is run before CommonExportExcel
        /// reads cMain.SectionID. The stop request is checked on entry and after every child, so a
        /// stop ends the walk early.
        /// </summary>
        public static void ExportExcelNode(TreeNode node, XLWorkbook workBook)
        {
            if (IsNodeAllowExportExcel(node) == TreeNodeTypes.N)
                return;
            if (cMain.GetProgressStop())
                return;
            if (node.Nodes.Count == 0)
            {
                fMain.ThisObj.tvFunction.SelectedNode = node;
                fMain.ThisObj.pnlWorkArea.Enabled = false;
                Application.DoEvents();
                CommonExportExcel(cMain.SectionID, workBook);
                cMain.AddToProgressDlg(1, false);
            }
            else
                for (int i = 0; i < node.Nodes.Count; ++i)
                {
                    ExportExcelNode(node.Nodes[i], workBook);
                    if (cMain.GetProgressStop())
                        return;
                }
        }

        /// <summary>
        /// Passes the workbook unchanged to the exporter for the page number; page 5 is skipped
        /// when ctrlState is null, and unlisted numbers do nothing.
        /// </summary>
        public static void CommonExportExcel(int pageType, XLWorkbook workBook)
        {
            switch (pageType)
            { 
                case 1: 
                    ExcelDateTime.Export(workBook);
                    break;
                case 2:
                    ExcelInfo.ExportExcel(workBook);
                    break;
                case 4:
                    ExcelConfig.ExportExcel(workBook);
                    break;
                case 5:
                    if (fMain.ctrlState != null)
                        fMain.ctrlState.ExportExcel(workBook);
                    break;
                case 6:
                    ExcelData.ExportExcel(workBook);
                    break;
                case 7:
                    fMain.ctrlJournal.ExportExcel(workBook);
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Maps a node's image index to an export type; any index not listed gives N.
        /// </summary>
        public static TreeNodeTypes IsNodeAllowExportExcel(TreeNode node)
        {
            switch (node.ImageIndex)
            {
                case 14: 
                case 15: 
                case 27:
                case 28:
                case 29:
                case 30:
                    return TreeNodeTypes.Single;
                case 12:
                case 17:
                case 18:
                case 19:
                case 20:
                case 22:
                case 23:
                case 24:
                case 25:
                    return TreeNodeTypes.Group;
                default:
                    return TreeNodeTypes.N;
            }
        }
    }
}
