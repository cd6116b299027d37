using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public enum Got : ushort
    {
        backSpace = 8, ctr_c = 3, ctr_v = 22
    }
}
