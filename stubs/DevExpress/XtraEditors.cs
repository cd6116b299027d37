using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraEditors
{
    public partial class PanelControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
