using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
        dynamic Columns { get; }
        void Quit();
    }
    public partial interface Workbook
    {
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
    public partial interface Worksheet
    {
        dynamic Cells { get; }
    }
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1, xlShared = 2, xlExclusive = 3
    }
}
