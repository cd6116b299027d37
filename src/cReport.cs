using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace AdminTools
{
    /// <summary>
    /// The report engine behind fReport: lists the network devices a report covers, reads them
    /// through the active device module (search, current state, network structure) and keeps a
    /// network structure report in a file (*.kts).
    /// </summary>
    public class cReport
    {
        /// <summary>
        /// Report types, the last argument of LoadDeviceList and ExecuteReport.
        /// </summary>
        private const int SEARCH_REPORT = 0;
        private const int STATE_REPORT = 1;
        private const int NET_REPORT = 2;

        /// <summary>
        /// The state page (an item of section 2 of a device version) that holds the energy totals
        /// and the tariff schedules; the section of the measured data is 3.
        /// </summary>
        private const int CE_STATE_PAGE_ID = 10000;
        private const int STATE_SECTION = 2;
        private const int DATA_SECTION = 3;

        /// <summary>
        /// Request codes of cMain.ExecuteRequest: identify a device (section 0), read the date and
        /// time (section 1) and read a state page (section 5).
        /// </summary>
        private const int REQUEST_IDENTIFY = 1;
        private const int REQUEST_DATETIME_READ = 4;
        private const int REQUEST_STATE_READ = 16;

        public delegate bool fSetProgress(int ExecutePercent);
        /// <summary>
        /// Told the percentage done after each device; returning false stops the report.
        /// </summary>
        public fSetProgress SetProgress;

        /// <summary>
        /// One entry per network device the report covers, in the order LoadDeviceList found them.
        /// </summary>
        public REPORT_DEVICE[] Devices = new REPORT_DEVICE[0];
        /// <summary>
        /// The network structure report as loaded from a file.
        /// </summary>
        public REPORT_NETWORK Network;
        /// <summary>
        /// When the last report was read; MinValue before any.
        /// </summary>
        public DateTime ReportDT;

        public struct REPORT_NETWORK
        {
            public string Caption;
            public REPORT_OBJECT[] Objects;
        }

        /// <summary>
        /// A protocol and a channel of the network's directories that a search goes through.
        /// </summary>
        public struct CONNECT_SETTING
        {
            public int CommChanID;
            public int ProtocolID;
        }

        /// <summary>
        /// One device of a report. ObjectIdx and DeviceIdx point into cGroup.Network; CE holds the
        /// five energy totals (sum, T1 to T4), TariffDesc the four tariff schedules.
        /// </summary>
        public struct REPORT_DEVICE
        {
            public string Address;
            public string[] CE;
            public string Caption;
            public string DT;
            public REPORT_DATA[] DataInfo;
            public int DeviceIdx;
            public int ObjectIdx;
            public bool RequestDone;
            public string SerialNumber;
            public bool ShowMCDevice;
            public string[] TariffDesc;
            public string TypeName;
        }

        /// <summary>
        /// One kind of measured data of a device with its measuring channels.
        /// </summary>
        public struct REPORT_DATA
        {
            public string Caption;
            public REPORT_MC[] MC;
        }

        public struct REPORT_OBJECT
        {
            public string Caption;
            public REPORT_NET_DEVICE[] Devices;
        }

        /// <summary>
        /// A measuring channel: its power-quality group, type and unit (-1 when the device does not
        /// tell them) and the device it measures.
        /// </summary>
        public struct REPORT_MC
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

        public struct REPORT_NET_DEVICE
        {
            public string Caption;
            public REPORT_DATA[] Data;
        }

        /// <summary>
        /// Lists the devices of one object (or of every object for -1) that the report type can
        /// read: any device for a search, a device whose version has the energy state page for the
        /// state report, one with measured data for the network report. A device whose type or
        /// version is not known yet is listed; reading it tells.
        /// </summary>
        public void LoadDeviceList(int ObjectIndex, int ReportType)
        {
            List<REPORT_DEVICE> list = new List<REPORT_DEVICE>();

            for (int i = 0; i < cGroup.Network.Objects.Length; i++)
                if (ObjectIndex < 0 || ObjectIndex == i)
                    for (int j = 0; j < cGroup.Network.Objects[i].Devices.Length; j++)
                        if (this.DeviceSupportsReport(i, j, ReportType))
                        {
                            REPORT_DEVICE rd = new REPORT_DEVICE();
                            rd.ObjectIdx = i;
                            rd.DeviceIdx = j;
                            rd.Caption = cGroup.Network.Objects[i].Devices[j].Caption;
                            rd.Address = cGroup.Network.Objects[i].Devices[j].Address.ToString();
                            rd.CE = new string[5];
                            rd.TariffDesc = new string[4];
                            rd.DataInfo = new REPORT_DATA[0];
                            this.FillDeviceDesc(ref rd);
                            list.Add(rd);
                        }
            this.Devices = list.ToArray();
        }

        /// <summary>
        /// Reads every listed device. Devices of the network (Checked and ConnectSetting null) are
        /// read as they are set up. The candidates of a temporary object (one per address of a
        /// search range) are first searched: each checked device type is tried over each
        /// connection until a meter answers at that address, and the device keeps that type,
        /// protocol and channel. A device read in full gets RequestDone. The device active before
        /// and the structures of the main window's pages are restored afterwards.
        /// </summary>
        public void ExecuteReport(int ObjectIndex, bool[] Checked, CONNECT_SETTING[] ConnectSetting, int ReportType)
        {
            cGroup.MODULE_SETTING Active = cGroup.ActiveModule;
            cMain.DEVICE_DESC DeviceDesc = cMain.DeviceDesc;
            cMain.SESSION_PARAM SessionParam = cMain.SessionParam;
            cMain.DATETIME DT = cMain.DT;
            cMain.STATE State = cMain.State;
            cMain.DATA Data = cMain.Data;

            this.ReportDT = DateTime.Now;
            if (ReportType == NET_REPORT && cMain.fnNetReportInitProgres != null)
                cMain.fnNetReportInitProgres(0, this.Devices.Length);

            for (int i = 0; i < this.Devices.Length; i++)
            {
                if (ConnectSetting == null)
                    this.Devices[i].RequestDone = this.ReadDevice(i, ReportType);
                else
                    this.Devices[i].RequestDone = this.SearchDevice(i, Checked, ConnectSetting) && (ReportType == SEARCH_REPORT || this.ReadDevice(i, ReportType));
                this.FillDeviceDesc(ref this.Devices[i]);

                if (ReportType == NET_REPORT && cMain.fnNetReportProgresAddValue != null)
                    cMain.fnNetReportProgresAddValue(1);
                if (this.SetProgress != null && !this.SetProgress((i + 1) * 100 / this.Devices.Length))
                    break;
            }

            if (Active.ModuleIdx >= 0 && cGroup.ActiveModule.ModuleIdx != Active.ModuleIdx)
                cMain.ChangeActiveDevice(Active.ModuleIdx, cGroup.ActiveModule.ModuleIdx);
            cGroup.ActiveModule.ObjectIndex = Active.ObjectIndex;
            cGroup.ActiveModule.DeviceIndex = Active.DeviceIndex;
            cGroup.ActiveModule.VersionIdx = Active.VersionIdx;
            cMain.DeviceDesc = DeviceDesc;
            cMain.SessionParam = SessionParam;
            cMain.DT = DT;
            cMain.State = State;
            cMain.Data = Data;
            cMain.RequestType = cConst.REQUEST_NONE_TYPE;
        }

        /// <summary>
        /// Writes the devices read by the network structure report, grouped by object, to an XML
        /// file.
        /// </summary>
        public bool SaveNetworkToFile(string FilePath)
        {
            REPORT_NETWORK net = new REPORT_NETWORK();
            List<REPORT_OBJECT> objects = new List<REPORT_OBJECT>();

            net.Caption = cConst.NETWORK_CAP;
            for (int i = 0; i < cGroup.Network.Objects.Length; i++)
            {
                List<REPORT_NET_DEVICE> devices = new List<REPORT_NET_DEVICE>();
                for (int j = 0; j < this.Devices.Length; j++)
                    if (this.Devices[j].RequestDone && this.Devices[j].ObjectIdx == i &&
                        this.Devices[j].DeviceIdx < cGroup.Network.Objects[i].Devices.Length)
                    {
                        REPORT_NET_DEVICE nd = new REPORT_NET_DEVICE();
                        nd.Caption = cGroup.Network.Objects[i].Devices[this.Devices[j].DeviceIdx].Caption;
                        nd.Data = this.Devices[j].DataInfo;
                        devices.Add(nd);
                    }
                if (devices.Count > 0)
                {
                    REPORT_OBJECT ro = new REPORT_OBJECT();
                    ro.Caption = cGroup.Network.Objects[i].Caption;
                    ro.Devices = devices.ToArray();
                    objects.Add(ro);
                }
            }
            net.Objects = objects.ToArray();

            try
            {
                using (StreamWriter sw = new StreamWriter(FilePath))
                    new XmlSerializer(typeof(REPORT_NETWORK)).Serialize(sw, net);
            }
            catch (Exception)
            {
                return false;
            }
            if (this.SetProgress != null) this.SetProgress(100);
            return true;
        }

        /// <summary>
        /// Loads a file written by SaveNetworkToFile into Network; false, with Network unchanged,
        /// when it can't be read.
        /// </summary>
        public bool LoadNetworkFromFile(string FilePath)
        {
            try
            {
                using (StreamReader sr = new StreamReader(FilePath))
                    this.Network = (REPORT_NETWORK)new XmlSerializer(typeof(REPORT_NETWORK)).Deserialize(sr);
            }
            catch (Exception)
            {
                return false;
            }
            if (this.Network.Objects == null) this.Network.Objects = new REPORT_OBJECT[0];
            for (int i = 0; i < this.Network.Objects.Length; i++)
            {
                if (this.Network.Objects[i].Devices == null) this.Network.Objects[i].Devices = new REPORT_NET_DEVICE[0];
                for (int j = 0; j < this.Network.Objects[i].Devices.Length; j++)
                {
                    if (this.Network.Objects[i].Devices[j].Data == null) this.Network.Objects[i].Devices[j].Data = new REPORT_DATA[0];
                    for (int k = 0; k < this.Network.Objects[i].Devices[j].Data.Length; k++)
                        if (this.Network.Objects[i].Devices[j].Data[k].MC == null) this.Network.Objects[i].Devices[j].Data[k].MC = new REPORT_MC[0];
                }
            }
            return true;
        }

        //----------------------
        // local procedures
        //----------------------

        /// <summary>
        /// The type name and serial number of a device as the network now holds them.
        /// </summary>
        private void FillDeviceDesc(ref REPORT_DEVICE rd)
        {
            int ModuleIdx = cGroup.GetDeviceModuleIdx(rd.ObjectIdx, rd.DeviceIdx);
            int VersionIdx = ModuleIdx >= 0 ? cGroup.GetDeviceVersionIdx(ModuleIdx, rd.ObjectIdx, rd.DeviceIdx) : -1;

            rd.TypeName = "";
            if (ModuleIdx >= 0)
            {
                rd.TypeName = cSetting.DeviceDllList[ModuleIdx].DevCaption;
                if (VersionIdx >= 0)
                    rd.TypeName += " " + cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Caption;
            }
            rd.SerialNumber = cGroup.Network.Objects[rd.ObjectIdx].Devices[rd.DeviceIdx].SerialNumber;
        }

        /// <summary>
        /// A version has a report when its section holds the state page (state report) or any
        /// item (network report); a type whose version is unknown, when every version has.
        /// </summary>
        private bool DeviceSupportsReport(int ObjectIndex, int DeviceIndex, int ReportType)
        {
            if (ReportType == SEARCH_REPORT) return true;

            int ModuleIdx = cGroup.GetDeviceModuleIdx(ObjectIndex, DeviceIndex);
            if (ModuleIdx < 0) return true;
            int VersionIdx = cGroup.GetDeviceVersionIdx(ModuleIdx, ObjectIndex, DeviceIndex);
            if (VersionIdx >= 0) return VersionSupportsReport(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx], ReportType);

            for (int i = 0; i < cSetting.DeviceDllList[ModuleIdx].Device.Length; i++)
                if (!VersionSupportsReport(cSetting.DeviceDllList[ModuleIdx].Device[i], ReportType))
                    return false;
            return true;
        }

        private static bool VersionSupportsReport(cSetting.DEVICE_VERSION_DESC Version, int ReportType)
        {
            if (ReportType == STATE_REPORT)
            {
                for (int i = 0; i < Version.Section[STATE_SECTION].Item.Length; i++)
                    if (Version.Section[STATE_SECTION].Item[i].ID == CE_STATE_PAGE_ID)
                        return true;
                return false;
            }
            return Version.Section[DATA_SECTION].Item.Length > 0;
        }

        /// <summary>
        /// Tries each checked device type over each connection at the candidate's address. The
        /// device keeps the type and connection that answered; with none it goes back to no type.
        /// </summary>
        private bool SearchDevice(int ReportIdx, bool[] Checked, CONNECT_SETTING[] ConnectSetting)
        {
            int o = this.Devices[ReportIdx].ObjectIdx, d = this.Devices[ReportIdx].DeviceIdx;
            string ModuleDesc = cGroup.Network.Objects[o].Devices[d].ModuleDesc;
            int ModuleIdx = cGroup.GetDeviceModuleIdx(o, d);

            for (int c = 0; c < ConnectSetting.Length; c++)
                for (int m = 0; m < cSetting.DeviceDllList.Length; m++)
                    if ((ModuleIdx < 0 || ModuleIdx == m) && Checked != null && m < Checked.Length && Checked[m])
                    {
                        cGroup.Network.Objects[o].Devices[d].ModuleDesc = cSetting.DeviceDllList[m].ModuleName;
                        cGroup.Network.Objects[o].Devices[d].ProtocolID = ConnectSetting[c].ProtocolID;
                        cGroup.Network.Objects[o].Devices[d].CommChanID = ConnectSetting[c].CommChanID;
                        if (this.Request(o, d, REQUEST_IDENTIFY)) return true;
                    }
            cGroup.Network.Objects[o].Devices[d].ModuleDesc = ModuleDesc;
            return false;
        }

        /// <summary>
        /// Makes the device the active one, as selecting it in the network tree does, and sends it
        /// a request; true when the meter answered. Its own user and password open a session
        /// when the meter asks for one.
        /// </summary>
        private bool Request(int o, int d, int RequestCode)
        {
            int ModuleIdx = cGroup.GetDeviceModuleIdx(o, d);
            if (ModuleIdx < 0) return false;
            if (!cMain.ChangeActiveDevice(ModuleIdx, cGroup.ActiveModule.ModuleIdx)) return false;
            cGroup.ActiveModule.ObjectIndex = o;
            cGroup.ActiveModule.DeviceIndex = d;
            cGroup.ActiveModule.VersionIdx = cGroup.GetDeviceVersionIdx(ModuleIdx, o, d);

            cMain.DeviceDesc.UniqueKey = cGroup.Network.Objects[o].Devices[d].UniqueKey;
            cMain.DeviceDesc.ObjectName = cGroup.Network.Objects[o].Caption;
            cMain.DeviceDesc.DeviceName = cGroup.Network.Objects[o].Devices[d].Caption;
            cMain.DeviceDesc.sObjAddress = cGroup.Network.Objects[o].Address;
            cMain.DeviceDesc.dObjAddress = cGroup.Network.Objects[o].Address;
            cMain.DeviceDesc.sAddress = cGroup.Network.Objects[o].ComputerAddress;
            cMain.DeviceDesc.dAddress = cGroup.Network.Objects[o].Devices[d].Address;
            cMain.DeviceDesc.Identifier = cGroup.Network.Objects[o].Devices[d].Identifier;
            cMain.DeviceDesc.SerialNumber = cGroup.Network.Objects[o].Devices[d].SerialNumber;
            cMain.DeviceDesc.VersionDesc = cGroup.Network.Objects[o].Devices[d].VersionDesc;
            cMain.SessionParam.UserName = cGroup.Network.Objects[o].Devices[d].UserName;
            cMain.SessionParam.UserPass = cGroup.Network.Objects[o].Devices[d].UserPass;
            cMain.SessionParam.TimeOut = cGroup.Network.Objects[o].Devices[d].SessionTimeOut;

            cMain.ExecuteRequest(RequestCode, false);
            // Identifying a device tells its version.
            cGroup.ActiveModule.VersionIdx = cGroup.GetDeviceVersionIdx(ModuleIdx, o, d);
            return cGroup.Network.Objects[o].Devices[d].ExchangeState != (int)cConst.ExchangeState.ERROR;
        }

        /// <summary>
        /// Reads what the report type needs from one device: who it is, then its clock, energy
        /// totals and tariff schedules for the state report, its measuring channels for the
        /// network report. A session opens by itself where the meter asks for one.
        /// </summary>
        private bool ReadDevice(int ReportIdx, int ReportType)
        {
            int o = this.Devices[ReportIdx].ObjectIdx, d = this.Devices[ReportIdx].DeviceIdx;

            if (!this.Request(o, d, REQUEST_IDENTIFY)) return false;
            if (ReportType == SEARCH_REPORT) return true;
            int ModuleIdx = cGroup.GetDeviceModuleIdx(o, d);
            int VersionIdx = cGroup.GetDeviceVersionIdx(ModuleIdx, o, d);
            if (VersionIdx < 0) return false;
            cSetting.DEVICE_VERSION_DESC Version = cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx];
            if (ReportType == STATE_REPORT)
                return VersionSupportsReport(Version, STATE_REPORT) && this.ReadState(ReportIdx, Version.ID);
            return this.ReadNetData(ReportIdx, Version);
        }

        /// <summary>
        /// The device's clock, then its energy state page: the first parameter with five values
        /// gives the energy of tariffs T1 to T4 and the total, and a last group of four parameters
        /// gives the schedules of T1 to T4.
        /// </summary>
        private bool ReadState(int ReportIdx, int VersionID)
        {
            int o = this.Devices[ReportIdx].ObjectIdx, d = this.Devices[ReportIdx].DeviceIdx;

            if (!this.Request(o, d, REQUEST_DATETIME_READ)) return false;
            this.Devices[ReportIdx].DT = cMain.DT.stDevDT;
            if (cMain.LoadStateStruct(VersionID, CE_STATE_PAGE_ID) != 0 || !this.Request(o, d, REQUEST_STATE_READ)) return false;

            bool Found = false;
            for (int g = 0; g < cMain.State.Group.Length; g++)
                for (int p = 0; p < cMain.State.Group[g].Parameter.Length; p++)
                {
                    cMain.STATE_VALUE[] v = cMain.State.Group[g].Parameter[p].Value;
                    if (!Found && v.Length == 5)
                    {
                        this.Devices[ReportIdx].CE = new string[] { v[4].Value, v[0].Value, v[1].Value, v[2].Value, v[3].Value };
                        Found = true;
                    }
                    if (g == cMain.State.Group.Length - 1 && cMain.State.Group[g].Parameter.Length == 4 && v.Length > 0)
                        this.Devices[ReportIdx].TariffDesc[p] = v[0].Value;
                }
            return Found;
        }

        /// <summary>
        /// The measuring channels of each measured-data page of the version. The device does not
        /// tell their power-quality group, type and unit, so those stay -1.
        /// </summary>
        private bool ReadNetData(int ReportIdx, cSetting.DEVICE_VERSION_DESC Version)
        {
            List<REPORT_DATA> data = new List<REPORT_DATA>();

            for (int i = 0; i < Version.Section[DATA_SECTION].Item.Length; i++)
                if (cMain.LoadDataStruct(Version.ID, Version.Section[DATA_SECTION].Item[i].ID) == 0)
                {
                    REPORT_DATA rd = new REPORT_DATA();
                    XElement page = cSetting.VersionDescription(Version.ID).Element("data").Descendants("page").First(x => (int)x.Attribute("id") == cMain.Data.ID);
                    rd.Caption = cSetting.GetCaption(2, 0, (int)page.Attribute("c"));
                    rd.MC = new REPORT_MC[cMain.Data.MCCount];
                    for (int j = 0; j < rd.MC.Length; j++)
                    {
                        rd.MC[j].Caption = cSetting.GetCaption(2, 0, cMain.Data.MC[j].CaptionID);
                        rd.MC[j].PQGroup = rd.MC[j].PQType = rd.MC[j].PQMSU = -1;
                    }
                    data.Add(rd);
                }
            this.Devices[ReportIdx].DataInfo = data.ToArray();
            return data.Count > 0;
        }
    }
}
