using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cTaskActionType
    {
        public const byte Session = 0, DT = 1, Info = 2, Command = 3, Config = 4, State = 5, Data = 6, Journal = 7;
    }
}
