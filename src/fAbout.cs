using System;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// About box: program name and version.
    /// </summary>
    public partial class fAbout : Form
    {
        public fAbout()
        {
            InitializeComponent();
            this.Text = cConst.ITM_ABOUT_CAP;
            lbProduct.Text = Application.ProductName;
            // The SDK appends "+<commit>" to the product version, too long for the label.
            lbVersion.Text = cConst.VERSION_CAP + " " + Application.ProductVersion.Split('+')[0];
            btnOk.Text = cConst.BTN_OK_CAP;
        }
    }
}
