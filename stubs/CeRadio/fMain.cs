using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace ModemTools
{
    public partial class fMain : System.Windows.Forms.Form
    {
    }
}
