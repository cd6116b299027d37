// Stand-in for DevExpress XtraEditors' PanelControl: a plain container control.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
