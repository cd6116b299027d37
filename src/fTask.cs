using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class fTask : Form
    {
        public static string LastAddActionPath;
        public void FillFields(int ModuleIdx, int VersionIdx) { }
    }
}
