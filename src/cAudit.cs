using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class cAudit
    {
        public delegate string ptrGetCaptionText(int id);
        public static ptrGetCaptionText GetCaptionText;
        public void LoadEvents(int p0, int p1, uint p2, uint p3, string p4) => throw new NotImplementedException();
        public fMain ParentControl;
        public int ParentControlHeight;
        public int ParentControlWidth;
        public void SetUserType(int p0, string p1, string p2) => throw new NotImplementedException();
        public void ShowInterface(Panel p0) => throw new NotImplementedException();
    }
}
