// Stand-in for Microsoft Office Excel interop (Microsoft.Office.Interop.Excel): Excel itself is a host
// program, so this keeps in memory what the code puts in the cells and SaveAs writes it to the named file
// as an XML spreadsheet (SpreadsheetML 2003, which Excel and LibreOffice open). Only the members used by
// ObjectDevicesExportImport's .xls export.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1, xlShared = 2, xlExclusive = 3
    }

    public class Application
    {
        public Workbooks Workbooks { get; }
        public Worksheet ActiveSheet { get; internal set; }

        public Application() { Workbooks = new Workbooks(this); }

        /// <summary>The columns of the active sheet: Columns[i, Type.Missing] is column i.</summary>
        public Range Columns => ActiveSheet.Columns;

        /// <summary>
        /// Only clears the active sheet; Excel's Quit ends the Excel process.
        /// </summary>
        public void Quit() { ActiveSheet = null; }
    }

    public class Workbooks
    {
        private readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        /// <summary>A new workbook with one sheet, which becomes the active sheet.</summary>
        public Workbook Add(object Template)
        {
            Workbook wb = new Workbook();
            app.ActiveSheet = wb.Worksheets[1];
            return wb;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();

        /// <summary>
        /// Only Filename is used: the file is always SpreadsheetML, while Excel writes the format
        /// FileFormat names.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement book = new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss), new XAttribute("xmlns", ss));
            foreach (Worksheet sheet in Worksheets)
                book.Add(sheet.ToXml(ss));
            new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), book).Save(Filename.ToString());
        }

        /// <summary>
        /// Empty here; Excel closes the workbook.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet("Sheet1") };
        /// <summary>Sheets are numbered from 1, as in Excel.</summary>
        public Worksheet this[int index] => sheets[index - 1];
        public Worksheet get_Item(object index) => this[Convert.ToInt32(index)];
        public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Values = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal readonly SortedDictionary<int, Range> ColumnRanges = new SortedDictionary<int, Range>();

        public string Name { get; set; }
        public Range Cells { get; }
        public Range Columns { get; }

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Range(this, false, 0);
            Columns = new Range(this, true, 0);
        }

        internal XElement ToXml(XNamespace ss)
        {
            XElement table = new XElement(ss + "Table");
            foreach (KeyValuePair<int, Range> col in ColumnRanges)
                table.Add(new XElement(ss + "Column", new XAttribute(ss + "Index", col.Key),
                    new XAttribute(ss + "Width", (col.Value.ColumnWidth * 5.25).ToString(CultureInfo.InvariantCulture))));
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in Values)
            {
                XElement r = new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key));
                foreach (KeyValuePair<int, object> cell in row.Value)
                    r.Add(new XElement(ss + "Cell", new XAttribute(ss + "Index", cell.Key),
                        new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), Convert.ToString(cell.Value, CultureInfo.InvariantCulture))));
                table.Add(r);
            }
            return new XElement(ss + "Worksheet", new XAttribute(ss + "Name", Name), table);
        }
    }

    /// <summary>
    /// A sheet's Cells: [row, column] is a cell's value. A sheet's Columns: [column, Type.Missing] is
    /// that whole column, with its width (in characters) and number format.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly bool columns;
        private readonly int column;

        internal Range(Worksheet sheet, bool columns, int column)
        {
            this.sheet = sheet;
            this.columns = columns;
            this.column = column;
        }

        /// <summary>
        /// Reading Cells[row, column] gives the stored value or null, where Excel gives a Range.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (columns)
                {
                    if (!sheet.ColumnRanges.TryGetValue(i, out Range col))
                        sheet.ColumnRanges[i] = col = new Range(sheet, false, i);
                    return col;
                }
                return sheet.Values.TryGetValue(i, out var row) && row.TryGetValue(Convert.ToInt32(ColumnIndex), out object v) ? v : null;
            }
            set
            {
                int r = Convert.ToInt32(RowIndex);
                if (!sheet.Values.TryGetValue(r, out var row))
                    sheet.Values[r] = row = new SortedDictionary<int, object>();
                row[Convert.ToInt32(ColumnIndex)] = value;
            }
        }

        public double ColumnWidth { get; set; } = 8.43;
        /// <summary>
        /// Stored but never written to the file, unlike Excel.
        /// </summary>
        public object NumberFormat { get; set; }

        /// <summary>Widens the column to its longest value.</summary>
        public void AutoFit()
        {
            // Width becomes the longest value's character count and never shrinks; Excel fits the
            // drawn text.
            foreach (SortedDictionary<int, object> row in sheet.Values.Values)
                if (row.TryGetValue(column, out object v))
                    ColumnWidth = Math.Max(ColumnWidth, Convert.ToString(v).Length);
        }
    }
}
