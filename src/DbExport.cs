using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class DbExport
    {
        public static void ExecuteExport(int p0) { }
        public static string SetQuotes(string p0) => default;
        public static string StrComaToDot(string p0) => default;
    }
}
