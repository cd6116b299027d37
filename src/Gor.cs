using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public enum Gor : ushort
    {
        num0 = '0', num1, num2, num3, num4, num5, num6, num7, num8, num9
    }
}
