using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class cExcelReport
    {
        public delegate bool fSetProgress(int ExecutePercent);
        public fSetProgress SetProgress;
        public bool SaveReport(string p0, string p1, DateTime p2, cExcelReport.REPORT_STRING[] p3) => throw new NotImplementedException();
        public partial struct REPORT_STRING
        {
            public string Address;
            public string DeviceDT;
            public string DeviceType;
            public string SerialNumber;
            public string SumValue;
            public string T1Shedule;
            public string T1Value;
            public string T2Shedule;
            public string T2Value;
            public string T3Shedule;
            public string T3Value;
            public string T4Shedule;
            public string T4Value;
        }
    }
}
