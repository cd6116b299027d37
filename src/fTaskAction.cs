using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class fTaskAction : Form
    {
        public static void ChangeViewType(ucTaskActionView view) { }
    }
}
