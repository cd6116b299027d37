using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class TableTheme
    {
        public static TableTheme Usual, LightBlue, Violet;
        public ClosedXML.Excel.XLTableTheme XLTheme;
        public ClosedXML.Excel.XLColor CaptionBackgroundColor;
    }
}
