using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class ucJournal : UserControl
    {
        public void ExportExcel(ClosedXML.Excel.XLWorkbook p0) => throw new NotImplementedException();
        public void FillFields(byte p0) => throw new NotImplementedException();
    }
}
