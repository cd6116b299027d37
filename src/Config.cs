using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class Config
    {
        public enum EditorType : byte
        {
            ALL, CHECKBOX, COMBO, COMBO_INDEX, COMBO_LIST, DATETIME, DOUBLE, INT64, LIST, PASSWORD, R1100, SB_INDICATION_WORK, SK_STATUS_WORK, STRING
        }
        public enum PStates : byte
        {
            CHANGED
        }
    }
}
