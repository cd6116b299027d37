using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class cReport
    {
        public delegate bool fSetProgress(int ExecutePercent);
        public fSetProgress SetProgress;
        public cReport.REPORT_DEVICE[] Devices;
        public void ExecuteReport(int p0, bool[] p1, cReport.CONNECT_SETTING[] p2, int p3) => throw new NotImplementedException();
        public void LoadDeviceList(int p0, int p1) => throw new NotImplementedException();
        public bool LoadNetworkFromFile(string p0) => throw new NotImplementedException();
        public cReport.REPORT_NETWORK Network;
        public DateTime ReportDT;
        public bool SaveNetworkToFile(string p0) => throw new NotImplementedException();
        public partial struct REPORT_NETWORK
        {
            public string Caption;
            public cReport.REPORT_OBJECT[] Objects;
        }
        public partial struct CONNECT_SETTING
        {
            public int CommChanID;
            public int ProtocolID;
        }
        public partial struct REPORT_DEVICE
        {
            public string Address;
            public string[] CE;
            public string Caption;
            public string DT;
            public cReport.REPORT_DATA[] DataInfo;
            public int DeviceIdx;
            public int ObjectIdx;
            public bool RequestDone;
            public string SerialNumber;
            public bool ShowMCDevice;
            public string[] TariffDesc;
            public string TypeName;
        }
        public partial struct REPORT_DATA
        {
            public string Caption;
            public cReport.REPORT_MC[] MC;
        }
        public partial struct REPORT_OBJECT
        {
            public string Caption;
            public cReport.REPORT_NET_DEVICE[] Devices;
        }
        public partial struct REPORT_MC
        {
            public string Caption;
            public uint DeviceAddress;
            public int DeviceID;
            public string DeviceIdentifier;
            public uint DeviceNetAddress;
            public string DeviceSerial;
            public int PQGroup;
            public int PQMSU;
            public int PQType;
        }
        public partial struct REPORT_NET_DEVICE
        {
            public string Caption;
            public cReport.REPORT_DATA[] Data;
        }
    }
}
