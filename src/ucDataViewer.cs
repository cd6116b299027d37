using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class ucDataViewer : UserControl
    {
        public static Color GetStatusColor(int p0, int p1) => throw new NotImplementedException();
        public string LoadDataErrDesc;
        public bool LoadDataErrFl;
        public Label lbStateBit0;
        public Label lbStateBit1;
        public Label lbStateBit2;
        public Label lbStateBit3;
        public Label lbStateBit4;
        public Label lbStateBit5;
        public Label lbStateBit6;
        public Label lbStateCap;
        public ListView lvData;
    }
}
