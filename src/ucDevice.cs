using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class ucDevice : UserControl
    {
        public delegate void fFillVersionTree(string deviceName);
        public delegate void fSelectActiveVersion();
        public fFillVersionTree FillVersionTree;
        public fSelectActiveVersion SelectActiveVersion;
        public void FillFields(int p0, int p1) => throw new NotImplementedException();
        public void FillInfoFromDevice(int p0, int p1) => throw new NotImplementedException();
    }
}
