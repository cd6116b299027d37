/*
 * Runs one dialog for several kinds of device report over the network model held in cGroup: device
 * search, state reading (the CE and tariff columns) and network-structure reading, plus a viewer
 * for a saved structure file. Search, state and structure each come in two forms: one for an
 * existing network object and one for a user-defined "simple" object. FillFields, or
 * DoScanNetwork, must run first: it picks the mode in ReportExecuteType, loads that mode's
 * settings file and lays out the panels. btnRead_Click and btnExport_Click then call cReport and
 * cExcelReport, which get SetProgress as their progress delegate. SetProgress refreshes the
 * results and pumps messages so that Stop can be clicked. The simple modes keep an editable list
 * of OBJECT records, selected by ActiveObject, which the edit controls write into and which is
 * saved when the form closes; ObjIdx names the cGroup object being reported, and in simple modes
 * that object is created temporarily for each read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace AdminTools
{
    public partial class fReport : Form
    {
        //--------------------------------
        // column number constants
        //--------------------------------
        // For EXIST_OBJECT_SEARCH or SIMPLE_OBJECT_SEARCH
        private const byte CAPTION_N        = 0;
        private const byte ADDRESS_N        = 1;
        private const byte TYPE_NAME_N      = 2;
        private const byte SERIAL_N         = 3;

        // For EXIST_OBJECT_STATE_REPORT or SIMPLE_OBJECT_STATE_REPORT
        private const byte DATETIME_N       = 4;

        /// <summary>
        /// CE_S_N through CE_T4_N match the SubItems[5 + idx] slots that FillStateList fills from
        /// Report.Devices[i].CE. TD_T1_N through TD_T4_N match the SubItems[10 + idx] slots it
        /// fills from TariffDesc.
        /// </summary>
        private const byte CE_S_N           = 5;
        private const byte CE_T1_N          = 6;
        private const byte CE_T2_N          = 7;
        private const byte CE_T3_N          = 8;
        private const byte CE_T4_N          = 9;

        private const byte TD_T1_N          = 10;
        private const byte TD_T2_N          = 11;
        private const byte TD_T3_N          = 12;
        private const byte TD_T4_N          = 13;

        /// <summary>
        /// Equals the 14 headers FillStateList creates. Each state row gets this many empty
        /// subitems on top of the one its Text supplies, 15 in all, which covers every index
        /// written later.
        /// </summary>
        private const byte STATE_COLUMN_COUNT = 14;

        /// <summary>
        /// LoadSetting mutes the control change handlers while FillFields fills the controls.
        /// FormLoaded stops fReport_Resize from storing sizes during fReport_Load. ReadProcess and
        /// SaveProcess are true while a read or an export runs; they block closing and enable
        /// SetProgress.
        /// </summary>
        private bool LoadSetting, FormLoaded, ReadProcess, SaveProcess;
        /// <summary>
        /// While this is true, SetProgress leaves pbProgress.Value alone, because the
        /// ProgressForNetReport_* hooks drive the bar during an EXIST_OBJECT_NET_REPORT read.
        /// </summary>
        private bool m_bUseProgressForNetReport = false;//флаг для инициализации прогреса в отчете по структуре сети

        /// <summary>
        /// Report modes, stored in ReportExecuteType. EXIST_* modes work on an existing cGroup
        /// network object and SIMPLE_* modes on an object from the editable list. The value also
        /// forms the settings file name.
        /// </summary>
        public const byte EXIST_OBJECT_SEARCH = 0;
        public const byte SIMPLE_OBJECT_SEARCH = 1;
        public const byte EXIST_OBJECT_STATE_REPORT = 2;
        public const byte SIMPLE_OBJECT_STATE_REPORT = 3;
        public const byte EXIST_OBJECT_NET_REPORT = 4;
        public const byte SIMPLE_OBJECT_NET_REPORT = 5;
        public const byte VIEWER_OBJECT_NET_REPORT = 6;
        private byte ReportExecuteType;

        /// <summary>
        /// Per-module choice for a simple object: whether the module takes part in a read, and
        /// which protocol and channel it uses, given by module ID, with -1 meaning none.
        /// </summary>
        private struct DEVICE_TYPE
        {
            public bool Checked;
            public int ProtocolID;
            public int CommChanID;
        }

        /// <summary>
        /// User-defined target for the simple modes: object caption, address and identifier, the
        /// computer address, the device address range to scan, and the session login and timeout.
        /// </summary>
        private struct OBJECT
        {
            public string Caption, Identifier;
            public uint Address, ComputerAddress, FirstDeviceAddress, LastDeviceAddress;
            public string UserName, UserPass;
            public uint SessionTimeOut;
            /// <summary>
            /// One entry per module of cSetting.DeviceDllList, at the same index.
            /// </summary>
            public DEVICE_TYPE[] DeviceType;
        }

        private int WState, WWidth, WHeight, LeftPathWidth, TopPathHeight;
        /// <summary>
        /// ActiveObject indexes Objects. ObjIdx indexes cGroup.Network.Objects and is -1 when no
        /// network object is set.
        /// </summary>
        private int ActiveObject, ObjIdx = -1;

        /// <summary>
        /// Report runs the reads through ExecuteReport, and every result view is filled from its
        /// Devices array; ExcelReport is used only to save the state report.
        /// </summary>
        private cReport Report = new cReport();
        private cExcelReport ExcelReport = new cExcelReport();
        /// <summary>
        /// Header captions of the current lvReport layout, replaced by FillSearchList and
        /// FillStateList.
        /// </summary>
        private string[] ReportHeaders = new string[0];

        /// <summary>
        /// True whenever no read or save is running; btnStop_Click sets it to end a running one.
        /// </summary>
        private bool StopProcess = true;

        /// <summary>
        /// Editable simple-mode objects, kept in the mode's settings file; after
        /// LoadSettingFromFile the array is never empty.
        /// </summary>
        private OBJECT[] Objects = new OBJECT[0];

        //-----------------------
        // form
        //-----------------------
        public fReport()
        {
            this.InitializeComponent();
            // Lets scMain_SplitterMoved tell a user drag of either splitter from a move made by
            // code.
            foreach (SplitContainer Sc in new[] { this.scMain, this.scHorizontal }) Sc.SplitterMoving += (s, e) => this.DraggedSplitter = s;
        }

        //----------------------
        // local procedures
        //----------------------
        private void ResetSetting()
        {
            // Defaults used when no settings file exists or it fails to parse. ActiveObject -1 and
            // an empty Objects make LoadSettingFromFile fall through to its single default object.
            this.WState = 0;
            this.WWidth = 800;
            this.WHeight = 600;
            this.LeftPathWidth = 200;
            this.TopPathHeight = 300;
            this.ActiveObject = -1;
            this.Objects = new OBJECT[0];
        }

        private void LoadSettingFromFile()
        {
            // Resets to defaults, then reads this mode's settings file line by line. On any
            // failure the whole file is discarded, and the method always ends with at least one
            // object.
            int i, n, j, idx;
            string FilePath;
            StreamReader sr = null;

            //------------------
            // load setting
            //------------------
            Cursor.Current = Cursors.WaitCursor;
            this.ResetSetting();
            // Each report mode keeps its own file; for example, SIMPLE_OBJECT_STATE_REPORT (3)
            // reads Report3.dss. ReportExecuteType must therefore be set before this runs.
            FilePath = cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\Report" + this.ReportExecuteType.ToString() + ".dss";
            if (File.Exists(FilePath))
            {
                // A file that exists but cannot be opened is treated as missing: sr stays null and
                // the defaults from ResetSetting remain.
                try { sr = File.OpenText(FilePath); }
                catch { sr = null; }
            }

            if (sr != null)
                try
                {
                    // Values are read one per line, in exactly the order SaveSettingToFile writes
                    // them. Any parse error lands in the catch, which discards everything read so
                    // far through ResetSetting; so does a short file, because ReadLine then
                    // returns null and int.Parse throws.
                    this.WState = int.Parse(sr.ReadLine());
                    this.WWidth = int.Parse(sr.ReadLine());
                    this.WHeight = int.Parse(sr.ReadLine());
                    this.LeftPathWidth = int.Parse(sr.ReadLine());
                    this.TopPathHeight = int.Parse(sr.ReadLine());
                    this.ActiveObject = int.Parse(sr.ReadLine());

                    // The object count comes from the file. After it, each object takes nine lines
                    // plus three per device module.
                    n = int.Parse(sr.ReadLine());
                    this.Objects = new OBJECT[n];
                    for (i = 0; i < this.Objects.Length; i++)
                    {
                        this.Objects[i].Caption = sr.ReadLine();
                        this.Objects[i].Address = uint.Parse(sr.ReadLine());
                        this.Objects[i].Identifier = sr.ReadLine();
                        this.Objects[i].ComputerAddress = uint.Parse(sr.ReadLine());
                        this.Objects[i].FirstDeviceAddress = uint.Parse(sr.ReadLine());
                        this.Objects[i].LastDeviceAddress = uint.Parse(sr.ReadLine());

                        this.Objects[i].UserName = sr.ReadLine();
                        this.Objects[i].UserPass = sr.ReadLine();
                        this.Objects[i].SessionTimeOut = uint.Parse(sr.ReadLine());

                        // The per-module array is sized by the current cSetting.DeviceDllList, not
                        // by the file, so three lines (Checked, ProtocolID, CommChanID) are read
                        // per installed module. For example, 4 modules mean 12 lines per object
                        // after its nine scalar lines.
                        this.Objects[i].DeviceType = new DEVICE_TYPE[cSetting.DeviceDllList.Length];
                        for (j = 0; j < this.Objects[i].DeviceType.Length; j++)
                        {
                            this.Objects[i].DeviceType[j].Checked = bool.Parse(sr.ReadLine());
                            this.Objects[i].DeviceType[j].ProtocolID = int.Parse(sr.ReadLine());
                            this.Objects[i].DeviceType[j].CommChanID = int.Parse(sr.ReadLine());
                        }
                    }
                }
                catch { this.ResetSetting(); }

            // The reader is closed after the try/catch, so it is released on both the success path
            // and the reset path.
            if (sr != null) sr.Close();

            // Whether nothing was saved, the file failed to parse or it held zero objects, one
            // default object is created and made active. The edit handlers and btnRead_Click index
            // Objects[ActiveObject] directly, so the list must not be empty.
            if (this.Objects.Length == 0)
            {
                //-------------------------------
                // read first file form network
                //-------------------------------
                this.Objects = new OBJECT[1];
                this.Objects[0].Caption = cConst.NETWORK_OBJECT_CAP;
                this.Objects[0].Address = 0;
                this.Objects[0].Identifier = "";
                this.Objects[0].ComputerAddress = 253;
                this.Objects[0].FirstDeviceAddress = 0;
                this.Objects[0].LastDeviceAddress = 255;

                this.Objects[0].UserName = "";
                this.Objects[0].UserPass = "";
                this.Objects[0].SessionTimeOut = 100;

                this.Objects[0].DeviceType = new DEVICE_TYPE[cSetting.DeviceDllList.Length];
                for (i = 0; i < this.Objects[0].DeviceType.Length; i++)
                {
                    this.Objects[0].DeviceType[i].Checked = true;
                    // Protocol and channel default to the network-wide setting for the module,
                    // looked up by module name. A module with no such setting gets -1 for both,
                    // which GetConnectSetting skips and FillObjectSetting shows as a dash line.
                    idx = cGroup.GetDeviceModuleSettingIdx(cSetting.DeviceDllList[i].ModuleName);
                    if (idx >= 0)
                    {
                        this.Objects[0].DeviceType[i].ProtocolID = cGroup.Network.DeviceSetting[idx].ProtocolID;
                        this.Objects[0].DeviceType[i].CommChanID = cGroup.Network.DeviceSetting[idx].CommChanID;
                    }
                    else
                    {
                        this.Objects[0].DeviceType[i].ProtocolID = -1;
                        this.Objects[0].DeviceType[i].CommChanID = -1;
                    }
                }
                this.ActiveObject = 0;
            }
            Cursor.Current = Cursors.Default;
        }

        private void SaveSettingToFile()
        {
            // Creates the folders, then writes the window state, size, splitter positions, active
            // index and all objects, one value per line, in the order LoadSettingFromFile reads
            // them.
            int i, j;

            //-----------------------
            // save setting to file
            //-----------------------
            Cursor.Current = Cursors.WaitCursor;
            // create a setting folder
            Directory.CreateDirectory(cMain.SETTING_FOLDER);
            Directory.CreateDirectory(cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\");

            // Unicode encoding with append set to false overwrites the whole file. The reader in
            // LoadSettingFromFile detects this encoding from the byte order mark.
            StreamWriter sw = new StreamWriter(cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\Report" + this.ReportExecuteType.ToString() + ".dss", false, System.Text.Encoding.Unicode);
            // Only maximized versus normal is stored, so a minimized window is saved as normal
            // (0).
            if (this.WindowState == FormWindowState.Maximized) this.WState = 1; else this.WState = 0;
            sw.WriteLine(this.WState.ToString());
            sw.WriteLine(this.WWidth.ToString());
            sw.WriteLine(this.WHeight.ToString());
            sw.WriteLine(this.LeftPathWidth.ToString());
            sw.WriteLine(this.TopPathHeight.ToString());
            sw.WriteLine(this.ActiveObject.ToString());
            sw.WriteLine(this.Objects.Length.ToString());
            for (i = 0; i < this.Objects.Length; i++)
            {
                sw.WriteLine(this.Objects[i].Caption);
                sw.WriteLine(this.Objects[i].Address.ToString());
                sw.WriteLine(this.Objects[i].Identifier);
                sw.WriteLine(this.Objects[i].ComputerAddress.ToString());
                sw.WriteLine(this.Objects[i].FirstDeviceAddress.ToString());
                sw.WriteLine(this.Objects[i].LastDeviceAddress.ToString());
                sw.WriteLine(this.Objects[i].UserName);
                sw.WriteLine(this.Objects[i].UserPass);
                sw.WriteLine(this.Objects[i].SessionTimeOut.ToString());
                // Writes DeviceType.Length triples per object. They load back correctly only while
                // DeviceDllList still has that length, because the reader sizes each object's
                // array by that list.
                for (j = 0; j < this.Objects[i].DeviceType.Length; j++)
                {
                    sw.WriteLine(this.Objects[i].DeviceType[j].Checked.ToString());
                    sw.WriteLine(this.Objects[i].DeviceType[j].ProtocolID.ToString());
                    sw.WriteLine(this.Objects[i].DeviceType[j].CommChanID.ToString());
                }
            }
            sw.Close();
            Cursor.Current = Cursors.Default;
        }

        public void NetworkDeviceChangeState(int ObjectIndex, int DeviceIndex)
        {
            // Updates the status icon of one device, given by its object index and device index in
            // cGroup.Network, wherever the current view shows it. The icon comes from
            // cGroup.GetNetworkDeviceImageIndex applied to the device's ExchangeState and
            // SessionState. Only the first match is updated.
            int i, j;

            // FillSearchList and FillStateList tag each lvReport row with its index into
            // Report.Devices. So the report entry is found first, then the row carrying that
            // index. A device with no entry, or an entry with no row, changes nothing.
            if (this.ReportExecuteType != EXIST_OBJECT_NET_REPORT)
            {
                for (i = 0; i < this.Report.Devices.Length; i++)
                    if (this.Report.Devices[i].ObjectIdx == ObjectIndex && this.Report.Devices[i].DeviceIdx == DeviceIndex)
                    {
                        for (j = 0; j < this.lvReport.Items.Count; j++)
                            if (int.Parse(this.lvReport.Items[j].Tag.ToString()) == i)
                            {
                                this.lvReport.Items[j].ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].ExchangeState, cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].SessionState);
                                break;
                            }
                        break;
                    }
            }
            else
            {
                // FillNetworkTree tags object nodes with their cGroup object index and device
                // nodes with their device index, so both levels are matched by Tag.
                for (i = 0; i < this.tvDevice.Nodes[0].Nodes.Count; i++)
                    if (ObjectIndex == int.Parse(this.tvDevice.Nodes[0].Nodes[i].Tag.ToString()))
                    {
                        for (j = 0; j < this.tvDevice.Nodes[0].Nodes[i].Nodes.Count; j++)
                            if (DeviceIndex == int.Parse(this.tvDevice.Nodes[0].Nodes[i].Nodes[j].Tag.ToString()))
                            {
                                this.tvDevice.Nodes[0].Nodes[i].Nodes[j].ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].ExchangeState, cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].SessionState);
                                // SelectedImageIndex is copied as well, so the icon stays the same
                                // when the node is selected.
                                this.tvDevice.Nodes[0].Nodes[i].Nodes[j].SelectedImageIndex = this.tvDevice.Nodes[0].Nodes[i].Nodes[j].ImageIndex; 
                                break;
                            }
                        break;
                    }
            }
        }

        public void FillFields(int ObjectIndex, byte ReportType)
        {
            // Sets up the form for one report mode and the network object ObjectIndex. LoadSetting
            // stays true until the end, so the change handlers fired while controls are filled
            // neither write back into Objects nor react to selection changes.
            this.LoadSetting = true;
            // Set before the settings are loaded, because the settings file name includes the
            // mode.
            this.ReportExecuteType = ReportType;
            this.ObjIdx = ObjectIndex;

            this.LoadSettingFromFile();

            this.lbObjectCaption.Text = cConst.NETWORK_OBJECT_NAME_CAP;
            this.lbObjectAddress.Text = cConst.NETWORK_OBJECT_ADDRESS_CAP;
            this.lbObjectIdentifier.Text = cConst.NETWORK_OBJECT_IDENT_CAP;
            this.lbComputerAddress.Text = cConst.NETWORK_COMP_ADDRESS_CAP;
            this.lbFirstDeviceAddress.Text = cConst.REPORT_FIRST_DEVICE_ADDRESS_CAP;
            this.lbLastDeviceAddress.Text = cConst.REPORT_LAST_DEVICE_ADDRESS_CAP;

            this.lbUserName.Text = cConst.USER_NAME_CAP;
            this.lbUserPass.Text = cConst.USER_PASS_CAP;
            this.lbSessionTimeout.Text = cConst.SESS_TIMEOUT_CAP;

            // device type and communication
            this.lvDevice.Columns[0].Text = cConst.ITEM_TYPE_DEVICE_DESK;
            this.lvDevice.Columns[1].Text = cConst.PROTOCOL_TYPE_CAP;
            this.lvDevice.Columns[2].Text = cConst.COMM_TYPE_CAP;

            this.btnStop.Text = cConst.STOP_CAP;
            this.btnRead.Text = cConst.ACTION_DESC[1, 0];
            this.btnExport.Text = cConst.ACTION_DESC[2, 2];
            this.btnClose.Text = cConst.BTN_CLOSE_CAP;

            this.btnLoad.Text = cConst.ITM_LOAD_FROM_FILE_CAP;
            this.btnClose1.Text = cConst.BTN_CLOSE_CAP;

            // Both report engines get SetProgress as their progress delegate, so reads and exports
            // share one progress bar and one Stop flag.
            this.Report.SetProgress = new cReport.fSetProgress(this.SetProgress);
            this.ExcelReport.SetProgress = new cExcelReport.fSetProgress(this.SetProgress);

            // Adding the scanned object to the network is offered only in SIMPLE_OBJECT_SEARCH,
            // and the button stays disabled until a read produces rows.
            this.btnObject.Visible = (this.ReportExecuteType == SIMPLE_OBJECT_SEARCH);
            this.btnObject.Text = cConst.REPORT_ADD_OBJECT_CAP;
            this.btnObject.Enabled = false;

            // Search results cannot be exported; only state and structure reports can be saved.
            this.btnExport.Visible = (this.ReportExecuteType != EXIST_OBJECT_SEARCH && this.ReportExecuteType != SIMPLE_OBJECT_SEARCH);

            switch (this.ReportExecuteType)
            {
                case EXIST_OBJECT_SEARCH:
                    //---------------------
                    // search on net
                    //---------------------
                    this.Text = cConst.REPORT_SEARCH_CAP;
                    this.btnRead.Text = cConst.TSB_EXECUTETASK_CAP;
                    // With Export hidden, the read button takes its place next to Close.
                    this.btnRead.Left = this.btnExport.Left;
                    // For an existing object the device list is loaded up front, with the same
                    // report kind later passed to ExecuteReport (0 search, 1 state, 2 structure).
                    // The settings pane and the device-type list are collapsed because there is
                    // nothing to edit.
                    this.Report.LoadDeviceList(this.ObjIdx, 0);
                    this.scMain.Panel1Collapsed = true;
                    this.scHorizontal.Panel1Collapsed = true;
                    this.tvDevice.Visible = false;
                    this.lvReport.Visible = true;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    // FillType 1 builds the columns and one row per device now, so a later read
                    // only needs FillSearchList(0) to refresh their text.
                    this.FillSearchList(1);
                    break;
                case SIMPLE_OBJECT_SEARCH:
                    //---------------------
                    // search on net
                    //---------------------
                    this.Text = cConst.REPORT_SEARCH_CAP;
                    this.btnRead.Text = cConst.TSB_EXECUTETASK_CAP;
                    this.btnRead.Left = this.btnExport.Left;
                    // Simple modes start without a network object; btnRead_Click creates a
                    // temporary one for each read.
                    this.ObjIdx = -1;
                    this.tvDevice.Visible = false;
                    this.lvReport.Visible = true;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    // Fills the object tree and the editor panel from the loaded Objects before
                    // the result list is built.
                    this.FillObjectsList();
                    this.FillSearchList(1);
                    break;
                case EXIST_OBJECT_STATE_REPORT:
                    //---------------------
                    // fill current state
                    //---------------------
                    this.Text = cConst.REPORT_CE_CAP;
                    this.Report.LoadDeviceList(this.ObjIdx, 1);
                    this.scMain.Panel1Collapsed = true;
                    this.scHorizontal.Panel1Collapsed = true;
                    this.tvDevice.Visible = false;
                    this.lvReport.Visible = true;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    this.FillStateList(1);
                    break;
                case SIMPLE_OBJECT_STATE_REPORT:
                    //---------------------
                    // fill current state
                    //---------------------
                    this.Text = cConst.REPORT_CE_CAP;
                    this.ObjIdx = -1;
                    this.tvDevice.Visible = false;
                    this.lvReport.Visible = true;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    this.FillObjectsList();
                    this.FillStateList(1);
                    break;
                case EXIST_OBJECT_NET_REPORT:
                    //---------------------
                    // fill network struct
                    //---------------------
                    this.Text = cConst.REPORT_NETWORK_STRUCT_CAP;
                    this.Report.LoadDeviceList(this.ObjIdx, 2);
                    this.scMain.Panel1Collapsed = true;
                    this.scHorizontal.Panel1Collapsed = true;
                    this.lvReport.Visible = false;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    // Structure modes show the device tree across the whole lower pane instead of
                    // the result list.
                    this.tvDevice.Dock = DockStyle.Fill;
                    this.tvDevice.Visible = true;
                    this.FillNetworkTree();
                    break;
                case SIMPLE_OBJECT_NET_REPORT:
                    //---------------------
                    // fill network struct
                    //---------------------
                    this.Text = cConst.REPORT_NETWORK_STRUCT_CAP;
                    this.ObjIdx = -1;
                    this.lvReport.Visible = false;
                    this.pnlReportButton.Visible = true;
                    this.pnlViewerButton.Visible = false;
                    this.tvDevice.Dock = DockStyle.Fill;
                    this.tvDevice.Visible = true;
                    this.FillObjectsList();
                    this.FillNetworkTree();
                    break;
                case VIEWER_OBJECT_NET_REPORT:
                    //---------------------
                    // fill network struct
                    //---------------------
                    this.Text = cConst.REPORT_VIEWER_CAP;
                    this.scMain.Panel1Collapsed = true;
                    this.scHorizontal.Panel1Collapsed = true;
                    this.lvReport.Visible = false;
                    this.pnlReportButton.Visible = false;
                    this.pnlViewerButton.Visible = true;
                    this.tvDevice.Dock = DockStyle.Fill;
                    this.tvDevice.Visible = true;
                    // The viewer starts with no nodes at all; btnLoad_Click rebuilds the tree,
                    // root included, from a chosen file.
                    this.tvDevice.Nodes.Clear();
                    break;
                default:
                    // An unknown mode closes the form.
                    this.Close();
                    break;
            }

            this.LoadSetting = false;
        }

        public void DoScanNetwork()
        {
            // Loads the settings and captions as FillFields does, then hides both split containers
            // and every report control. It leaves ReportExecuteType unchanged, so the settings
            // file used is the one for the mode the field already holds (0 on a fresh form), and
            // it does not raise LoadSetting.
            this.LoadSettingFromFile();

            this.lbObjectCaption.Text = cConst.NETWORK_OBJECT_NAME_CAP;
            this.lbObjectAddress.Text = cConst.NETWORK_OBJECT_ADDRESS_CAP;
            this.lbObjectIdentifier.Text = cConst.NETWORK_OBJECT_IDENT_CAP;
            this.lbComputerAddress.Text = cConst.NETWORK_COMP_ADDRESS_CAP;
            this.lbFirstDeviceAddress.Text = cConst.REPORT_FIRST_DEVICE_ADDRESS_CAP;
            this.lbLastDeviceAddress.Text = cConst.REPORT_LAST_DEVICE_ADDRESS_CAP;

            this.lbUserName.Text = cConst.USER_NAME_CAP;
            this.lbUserPass.Text = cConst.USER_PASS_CAP;
            this.lbSessionTimeout.Text = cConst.SESS_TIMEOUT_CAP;

            // device type and communication
            this.lvDevice.Columns[0].Text = cConst.ITEM_TYPE_DEVICE_DESK;
            this.lvDevice.Columns[1].Text = cConst.PROTOCOL_TYPE_CAP;
            this.lvDevice.Columns[2].Text = cConst.COMM_TYPE_CAP;

            this.btnStop.Text = cConst.STOP_CAP;
            this.btnRead.Text = cConst.ACTION_DESC[1, 0];
            this.btnExport.Text = cConst.ACTION_DESC[2, 2];
            this.btnClose.Text = cConst.BTN_CLOSE_CAP;

            this.btnLoad.Text = cConst.ITM_LOAD_FROM_FILE_CAP;
            this.btnClose1.Text = cConst.BTN_CLOSE_CAP;

            this.Report.SetProgress = new cReport.fSetProgress(this.SetProgress);
            this.ExcelReport.SetProgress = new cExcelReport.fSetProgress(this.SetProgress);

            this.btnObject.Visible = (this.ReportExecuteType == SIMPLE_OBJECT_SEARCH);
            this.btnObject.Text = cConst.REPORT_ADD_OBJECT_CAP;
            this.btnObject.Enabled = false;

            this.btnExport.Visible = (this.ReportExecuteType != EXIST_OBJECT_SEARCH && this.ReportExecuteType != SIMPLE_OBJECT_SEARCH);
            this.pnlDeviceAddress.Visible = false;
            this.lvDevice.Visible = false;
            this.pnlDevice.Visible = false;
            this.tvDevice.Visible = false;
            this.lvReport.Visible = false;
            this.pnlViewerButton.Visible = false;
            this.btnObject.Visible = false;
            this.btnStop.Visible = false;
            this.btnRead.Visible = false;
            this.btnExport.Visible = false;
            scMain.Visible = false;
            scHorizontal.Visible = false;

        }//DoScanNetwork

        private void FillObjectsList()
        {
            // Rebuilds the left object tree from Objects and loads the active object into the
            // editor. Only simple modes have an object list; other modes just hide tvDevice and
            // return.
            int i;

            if (this.ReportExecuteType != SIMPLE_OBJECT_SEARCH &&
                this.ReportExecuteType != SIMPLE_OBJECT_STATE_REPORT &&
                this.ReportExecuteType != SIMPLE_OBJECT_NET_REPORT)
            {
                this.tvDevice.Visible = false;
                return;
            }

            // An active index outside the list falls back to the last object; for example, -1 or 5
            // with three objects becomes 2. LoadSettingFromFile guarantees at least one object, so
            // the result is a valid index.
            if (this.ActiveObject < 0 || this.ActiveObject >= this.Objects.Length) this.ActiveObject = this.Objects.Length - 1;
            if (this.ActiveObject >= 0 || this.ActiveObject < this.Objects.Length)
                this.FillObjectSetting(this.ActiveObject);

            // Nodes are added in Objects order, so a node's Index equals its object index, which
            // tvObjects_AfterSelect relies on.
            this.tvObjects.Nodes.Clear();
            for (i = 0; i < this.Objects.Length; i++)
            {
                this.tvObjects.Nodes.Add(this.Objects[i].Caption);
                this.tvObjects.Nodes[i].ImageIndex = 1;
                this.tvObjects.Nodes[i].SelectedImageIndex = 1;
            }
            // Selecting the node raises AfterSelect. Under FillFields, LoadSetting is true and the
            // handler does nothing; when called from itmNewObject_Click, the handler reloads the
            // editor and clears the previous results.
            this.tvObjects.SelectedNode = this.tvObjects.Nodes[this.ActiveObject];
        }

        private void FillObjectSetting(int ActiveIdx)
        {
            // Copies one object's fields into the edit controls and rebuilds lvDevice with the
            // device modules usable in the current mode. ActiveObject should already equal
            // ActiveIdx: when LoadSetting is false, each assignment here fires a change handler
            // that writes the value back into Objects[ActiveObject].
            int i, j, idx;
            bool ItsOk;
            ListViewItem lvi = null;

            this.tbObjectCaption.Text = this.Objects[ActiveIdx].Caption;
            // The numeric controls accept 0 to 99999999 (the designer Maximum and the default
            // Minimum). Assigning a stored value outside that range makes Value throw.
            this.nudObjectAddress.Value = this.Objects[ActiveIdx].Address;
            this.tbObjectIdentifier.Text = this.Objects[ActiveIdx].Identifier;
            this.nudComputerAddress.Value = this.Objects[ActiveIdx].ComputerAddress;
            this.nudFirstDeviceAddress.Value = this.Objects[ActiveIdx].FirstDeviceAddress;
            this.nudLastDeviceAddress.Value = this.Objects[ActiveIdx].LastDeviceAddress;

            this.tbUserName.Text = this.Objects[ActiveIdx].UserName;
            this.tbUserPass.Text = this.Objects[ActiveIdx].UserPass;
            this.nudSessionTimeOut.Value = this.Objects[ActiveIdx].SessionTimeOut;

            // fill list for device types
            this.lvDevice.Items.Clear();
            // A module gets a row only if it is visible and all its devices qualify for the mode.
            // Search accepts every device, the state report needs an item with ID 10000 in
            // Section[2], and the structure report needs a non-empty Section[3].
            for (i = 0; i < cSetting.DeviceDllList.Length; i++)
            {
                ItsOk = false;
                if (cSetting.DeviceDllList[i].Visible == true)
                    for (j = 0; j < cSetting.DeviceDllList[i].Device.Length; j++)
                    {
                        ItsOk = false;
                        switch (this.ReportExecuteType)
                        {
                            case SIMPLE_OBJECT_SEARCH:
                                ItsOk = true;
                                break;
                            case SIMPLE_OBJECT_STATE_REPORT:
                                for (idx = 0; idx < cSetting.DeviceDllList[i].Device[j].Section[2].Item.Length; idx++)
                                    if (cSetting.DeviceDllList[i].Device[j].Section[2].Item[idx].ID == 10000)
                                    {
                                        ItsOk = true;
                                        break;
                                    }
                                break;
                            case SIMPLE_OBJECT_NET_REPORT:
                                if (cSetting.DeviceDllList[i].Device[j].Section[3].Item.Length > 0)   // cHARD: 3 - номер группы с данными
                                    ItsOk = true;
                                break;
                        }
                        // The loop stops at the first device that fails, so ItsOk ends true only
                        // if every device passed. A module with no devices, or any non-simple
                        // mode, leaves it false.
                        if (ItsOk == false) break;
                    }
                // Modules that get no row are unchecked, so they drop out of GetConnectSetting and
                // out of the Checked array that btnRead_Click passes to the read.
                if (ItsOk == true)
                {
                    lvi = new ListViewItem();
                    lvi.Text = cSetting.DeviceDllList[i].DevCaption;
                    lvi.ImageIndex = 11;
                    lvi.Checked = this.Objects[ActiveIdx].DeviceType[i].Checked;
                    // The Tag keeps the module's index in DeviceDllList, and so in DeviceType.
                    // Hidden modules make row positions differ from module indexes, so handlers
                    // must use the Tag.
                    lvi.Tag = i.ToString();
                    // client device
                    idx = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, this.Objects[ActiveIdx].DeviceType[i].ProtocolID);
                    if (idx >= 0)
                        lvi.SubItems.Add(cGroup.Network.Protocol[idx].Caption);
                    else
                    {
                        this.Objects[ActiveIdx].DeviceType[i].ProtocolID = -1;
                        lvi.SubItems.Add("---------------");
                    }
                    // access device
                    idx = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, this.Objects[ActiveIdx].DeviceType[i].CommChanID);
                    if (idx >= 0)
                        lvi.SubItems.Add(cGroup.Network.CommChan[idx].Caption);
                    else
                    {
                        this.Objects[ActiveIdx].DeviceType[i].CommChanID = -1;
                        lvi.SubItems.Add("---------------");
                    }
                    this.lvDevice.Items.Add(lvi);
                }
                else
                    this.Objects[ActiveIdx].DeviceType[i].Checked = false;
            }
            // Column widths are recomputed after every rebuild.
            this.ResizeColumnHeaders(this.lvDevice);
        }

        private cReport.CONNECT_SETTING[] GetConnectSetting()
        {
            // Collects the distinct (ProtocolID, CommChanID) pairs of the active object's checked
            // device types, in first-seen order, skipping types where either ID is negative. For
            // example, checked types with (2,5), (2,5) and (3,5) give [(2,5), (3,5)]. With nothing
            // usable the result is an empty array, not null.
            int i, j;
            bool NeedAdd;
            cReport.CONNECT_SETTING[] cs = new cReport.CONNECT_SETTING[0];
            cReport.CONNECT_SETTING[] temp = new cReport.CONNECT_SETTING[0];

            for (i = 0; i < this.Objects[this.ActiveObject].DeviceType.Length; i++)
                if (this.Objects[this.ActiveObject].DeviceType[i].Checked == true)
                    if (this.Objects[this.ActiveObject].DeviceType[i].ProtocolID >= 0 &&
                        this.Objects[this.ActiveObject].DeviceType[i].CommChanID >= 0)
                    {
                        NeedAdd = true;
                        // Linear duplicate check against the pairs already collected.
                        for (j = 0; j < cs.Length; j++)
                            if (this.Objects[this.ActiveObject].DeviceType[i].ProtocolID == cs[j].ProtocolID &&
                                this.Objects[this.ActiveObject].DeviceType[i].CommChanID == cs[j].CommChanID)
                            {
                                NeedAdd = false;
                                break;
                            }
                        if (NeedAdd == true)
                        {
                            // The array grows by one: cs is copied into temp, then back into a
                            // new, larger cs, and the new pair is written last.
                            temp = new cReport.CONNECT_SETTING[cs.Length];
                            for (j = 0; j < cs.Length; j++)
                            {
                                temp[j].ProtocolID = cs[j].ProtocolID;
                                temp[j].CommChanID = cs[j].CommChanID;
                            }
                            cs = new cReport.CONNECT_SETTING[temp.Length + 1];
                            for (j = 0; j < temp.Length; j++)
                            {
                                cs[j].ProtocolID = temp[j].ProtocolID;
                                cs[j].CommChanID = temp[j].CommChanID;
                            }
                            cs[cs.Length - 1].ProtocolID = this.Objects[this.ActiveObject].DeviceType[i].ProtocolID;
                            cs[cs.Length - 1].CommChanID = this.Objects[this.ActiveObject].DeviceType[i].CommChanID;
                        }
                    }
            return cs;
        }

        private bool FindCaptionInObjectList(string SearchCaption)
        {
            // Exact, case-sensitive comparison of the caption with every object's caption.
            int i;
            bool BlockExit = false;

            for (i = 0; i < this.Objects.Length; i++)
                if (this.Objects[i].Caption == SearchCaption)
                {
                    BlockExit = true;
                    break;
                }
            return BlockExit;
        }

        private bool FindAddressInObjectList(uint SearchAddress)
        {
            // True if any object already uses this address.
            int i;
            bool BlockExit = false;

            for (i = 0; i < this.Objects.Length; i++)
                if (this.Objects[i].Address == SearchAddress)
                {
                    BlockExit = true;
                    break;
                }
            return BlockExit;
        }

        private void AddNewObject()
        {
            // Appends a new object with a unique caption, a unique address and default connection
            // settings. It changes neither ActiveObject nor the UI; the caller updates both.
            int i, j, idx;
            string NewCaption = cConst.NETWORK_OBJECT_CAP;
            string BeginCaption = NewCaption;
            uint Number;
            uint Address;
            OBJECT[] TempObject = new OBJECT[this.Objects.Length];

            Number = 1;
            // Numbering starts at 2. With the base caption and "base (2)" both taken, the loop
            // tries "base (2)" and then settles on "base (3)".
            while (this.FindCaptionInObjectList(NewCaption) == true)
            {
                Number++;
                NewCaption = BeginCaption + " (" + Number.ToString() + ")";
            }

            Number = 0;
            // The address is the smallest value from 0 up that no object uses; for example,
            // existing addresses 0, 1 and 3 give 2.
            while (this.FindAddressInObjectList(Number) == true)
                Number++;

            Address = Number;

            // The array grows by one: every object is copied into TempObject and back into a new,
            // longer array, and the DeviceType arrays are copied element by element too.
            for (i = 0; i < TempObject.Length; i++)
            {
                TempObject[i].Caption = this.Objects[i].Caption;
                TempObject[i].Address = this.Objects[i].Address;
                TempObject[i].Identifier = this.Objects[i].Identifier;
                TempObject[i].ComputerAddress = this.Objects[i].ComputerAddress;
                TempObject[i].FirstDeviceAddress = this.Objects[i].FirstDeviceAddress;
                TempObject[i].LastDeviceAddress = this.Objects[i].LastDeviceAddress;

                TempObject[i].UserName = this.Objects[i].UserName;
                TempObject[i].UserPass = this.Objects[i].UserPass;
                TempObject[i].SessionTimeOut = this.Objects[i].SessionTimeOut;

                TempObject[i].DeviceType = new DEVICE_TYPE[this.Objects[i].DeviceType.Length];
                for (j = 0; j < TempObject[i].DeviceType.Length; j++)
                {
                    TempObject[i].DeviceType[j].Checked = this.Objects[i].DeviceType[j].Checked;
                    TempObject[i].DeviceType[j].ProtocolID = this.Objects[i].DeviceType[j].ProtocolID;
                    TempObject[i].DeviceType[j].CommChanID = this.Objects[i].DeviceType[j].CommChanID;
                }
            }

            this.Objects = new OBJECT[TempObject.Length + 1];
            for (i = 0; i < TempObject.Length; i++)
            {
                this.Objects[i].Caption = TempObject[i].Caption;
                this.Objects[i].Address = TempObject[i].Address;
                this.Objects[i].Identifier = TempObject[i].Identifier;
                this.Objects[i].ComputerAddress = TempObject[i].ComputerAddress;
                this.Objects[i].FirstDeviceAddress = TempObject[i].FirstDeviceAddress;
                this.Objects[i].LastDeviceAddress = TempObject[i].LastDeviceAddress;

                this.Objects[i].UserName = TempObject[i].UserName;
                this.Objects[i].UserPass = TempObject[i].UserPass;
                this.Objects[i].SessionTimeOut = TempObject[i].SessionTimeOut;

                this.Objects[i].DeviceType = new DEVICE_TYPE[TempObject[i].DeviceType.Length];
                for (j = 0; j < this.Objects[i].DeviceType.Length; j++)
                {
                    this.Objects[i].DeviceType[j].Checked = TempObject[i].DeviceType[j].Checked;
                    this.Objects[i].DeviceType[j].ProtocolID = TempObject[i].DeviceType[j].ProtocolID;
                    this.Objects[i].DeviceType[j].CommChanID = TempObject[i].DeviceType[j].CommChanID;
                }
            }

            // These defaults match the first object created in LoadSettingFromFile.
            this.Objects[Objects.Length - 1].Caption = NewCaption;
            this.Objects[Objects.Length - 1].Address = Address;
            this.Objects[Objects.Length - 1].Identifier = "";
            this.Objects[Objects.Length - 1].ComputerAddress = 253;
            this.Objects[Objects.Length - 1].FirstDeviceAddress = 0;
            this.Objects[Objects.Length - 1].LastDeviceAddress = 255;

            this.Objects[Objects.Length - 1].UserName = "";
            this.Objects[Objects.Length - 1].UserPass = "";
            this.Objects[Objects.Length - 1].SessionTimeOut = 100;

            // Every module starts checked, with the network-wide protocol and channel for its
            // module name, or -1 when the module has no such setting.
            this.Objects[Objects.Length - 1].DeviceType = new DEVICE_TYPE[cSetting.DeviceDllList.Length];
            for (j = 0; j < this.Objects[Objects.Length - 1].DeviceType.Length; j++)
            {
                this.Objects[Objects.Length - 1].DeviceType[j].Checked = true;
                idx = cGroup.GetDeviceModuleSettingIdx(cSetting.DeviceDllList[j].ModuleName);
                if (idx >= 0)
                {
                    this.Objects[Objects.Length - 1].DeviceType[j].ProtocolID = cGroup.Network.DeviceSetting[idx].ProtocolID;
                    this.Objects[Objects.Length - 1].DeviceType[j].CommChanID = cGroup.Network.DeviceSetting[idx].CommChanID;
                }
                else
                {
                    this.Objects[Objects.Length - 1].DeviceType[j].ProtocolID = -1;
                    this.Objects[Objects.Length - 1].DeviceType[j].CommChanID = -1;
                }
            }
        }

        private bool DeleteObject(int Index)
        {
            // Removes the object at Index: all objects are copied into TempObject, then back into
            // an array one shorter, skipping Index. For example, deleting 1 from [A, B, C] gives
            // [A, C]. Out-of-range Index returns false and changes nothing. ActiveObject is left
            // to the caller.
            int i, j, idx;
            OBJECT[] TempObject = new OBJECT[this.Objects.Length];

            if (Index >= 0 && Index < this.Objects.Length)
            {
                for (i = 0; i < TempObject.Length; i++)
                {
                    TempObject[i].Caption = this.Objects[i].Caption;
                    TempObject[i].Address = this.Objects[i].Address;
                    TempObject[i].Identifier = this.Objects[i].Identifier;
                    TempObject[i].ComputerAddress = this.Objects[i].ComputerAddress;
                    TempObject[i].FirstDeviceAddress = this.Objects[i].FirstDeviceAddress;
                    TempObject[i].LastDeviceAddress = this.Objects[i].LastDeviceAddress;

                    TempObject[i].UserName = this.Objects[i].UserName;
                    TempObject[i].UserPass = this.Objects[i].UserPass;
                    TempObject[i].SessionTimeOut = this.Objects[i].SessionTimeOut;

                    TempObject[i].DeviceType = new DEVICE_TYPE[this.Objects[i].DeviceType.Length];
                    for (j = 0; j < TempObject[i].DeviceType.Length; j++)
                    {
                        TempObject[i].DeviceType[j].Checked = this.Objects[i].DeviceType[j].Checked;
                        TempObject[i].DeviceType[j].ProtocolID = this.Objects[i].DeviceType[j].ProtocolID;
                        TempObject[i].DeviceType[j].CommChanID = this.Objects[i].DeviceType[j].CommChanID;
                    }
                }

                // idx is the write position and advances only for kept objects, so the objects
                // after Index shift down by one.
                this.Objects = new OBJECT[TempObject.Length - 1];
                idx = 0;
                for (i = 0; i < TempObject.Length; i++)
                    if (i != Index)
                    {
                        this.Objects[idx].Caption = TempObject[i].Caption;
                        this.Objects[idx].Address = TempObject[i].Address;
                        this.Objects[idx].Identifier = TempObject[i].Identifier;
                        this.Objects[idx].ComputerAddress = TempObject[i].ComputerAddress;
                        this.Objects[idx].FirstDeviceAddress = TempObject[i].FirstDeviceAddress;
                        this.Objects[idx].LastDeviceAddress = TempObject[i].LastDeviceAddress;

                        this.Objects[idx].UserName = TempObject[i].UserName;
                        this.Objects[idx].UserPass = TempObject[i].UserPass;
                        this.Objects[idx].SessionTimeOut = TempObject[i].SessionTimeOut;

                        this.Objects[idx].DeviceType = new DEVICE_TYPE[TempObject[i].DeviceType.Length];
                        for (j = 0; j < this.Objects[idx].DeviceType.Length; j++)
                        {
                            this.Objects[idx].DeviceType[j].Checked = TempObject[i].DeviceType[j].Checked;
                            this.Objects[idx].DeviceType[j].ProtocolID = TempObject[i].DeviceType[j].ProtocolID;
                            this.Objects[idx].DeviceType[j].CommChanID = TempObject[i].DeviceType[j].CommChanID;
                        }
                        idx++;
                    }
                return true;
            }
            return false;
        }

        private void FillSearchList(byte FillType)
        {
            // Shows search results in lvReport. FillType 1 rebuilds the headers and creates one
            // empty row per qualifying entry of Report.Devices. Any other value keeps the rows and
            // only rewrites their icons and text, so the rows must still match the same entries in
            // the same order.
            int i, j;
            ListViewItem lvi = null;
            ColumnHeader lvh = null;

            // The list is hidden during the rebuild and shown again at the end.
            this.lvReport.Visible = false;
            if (FillType == 1)
            {
                this.ReportHeaders = new string[7];
                this.ReportHeaders[0] = cConst.CAPTION_NO_NAME;
                this.ReportHeaders[1] = cConst.NETWORK_OBJECT_ADDRESS_CAP;
                this.ReportHeaders[2] = cConst.NETWORK_OBJECT_IDENT_CAP;
                this.ReportHeaders[3] = cConst.NETWORK_DEVICE_ADDRESS_CAP;
                this.ReportHeaders[4] = cConst.NETWORK_DEVICE_IDENT_CAP;
                this.ReportHeaders[5] = cConst.DEVICE_TYPE_CAP;
                this.ReportHeaders[6] = cConst.NETWORK_DEVICE_SERIAL_CAP;

                this.lvReport.Clear();
                // Headers 1 and 2, the object address and identifier, appear only when there is no
                // fixed object and the mode is not SIMPLE_OBJECT_SEARCH. That gives seven columns
                // for EXIST_OBJECT_SEARCH with ObjIdx below 0, and five otherwise.
                for (i = 0; i < this.ReportHeaders.Length; i++)
                    if ((this.ObjIdx < 0 && this.ReportExecuteType != SIMPLE_OBJECT_SEARCH) || (i != 1 && i != 2))
                    {
                        lvh = new ColumnHeader();
                        lvh.Text = this.ReportHeaders[i];
                        lvh.TextAlign = HorizontalAlignment.Left;
                        this.lvReport.Columns.Add(lvh);
                    }

                // EXIST_OBJECT_SEARCH makes a row for every entry; SIMPLE_OBJECT_SEARCH makes one
                // only for answered entries (RequestDone). In both, the entry's object and device
                // indexes must be valid in cGroup.Network. The Tag holds the entry's index for
                // NetworkDeviceChangeState.
                for (i = 0; i < this.Report.Devices.Length; i++)
                    if (this.ReportExecuteType == EXIST_OBJECT_SEARCH ||
                        (this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_SEARCH))
                        if (this.Report.Devices[i].ObjectIdx >= 0 && this.Report.Devices[i].ObjectIdx < cGroup.Network.Objects.Length &&
                            this.Report.Devices[i].DeviceIdx >= 0 && this.Report.Devices[i].DeviceIdx < cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices.Length)
                        {
                            lvi = new ListViewItem();
                            lvi.Text = "";
                            lvi.Tag = i.ToString();
                            // Text already supplies subitem 0, so each row ends with one more
                            // subitem than there are columns.
                            for (j = 0; j < this.lvReport.Columns.Count; j++)
                                lvi.SubItems.Add("");
                            this.lvReport.Items.Add(lvi);
                        }
            }

            // j walks the rows in step with the entries, because the same filter decided which
            // entries got a row.
            j = 0;
            for (i = 0; i < this.Report.Devices.Length; i++)
                if (this.ReportExecuteType == EXIST_OBJECT_SEARCH ||
                    (this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_SEARCH))
                    if (this.Report.Devices[i].ObjectIdx >= 0 && this.Report.Devices[i].ObjectIdx < cGroup.Network.Objects.Length &&
                        this.Report.Devices[i].DeviceIdx >= 0 && this.Report.Devices[i].DeviceIdx < cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices.Length)
                    {
                        this.lvReport.Items[j].ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ExchangeState, cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SessionState);
                        this.lvReport.Items[j].SubItems[0].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Caption;
                        // Only the two search modes call this method, so this test matches the one
                        // that created seven headers. Otherwise the five-column layout fills
                        // subitems 0 to 4.
                        if (this.ObjIdx < 0 && this.ReportExecuteType == EXIST_OBJECT_SEARCH)
                        {
                            this.lvReport.Items[j].SubItems[1].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Address.ToString();
                            this.lvReport.Items[j].SubItems[2].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Identifier;
                            this.lvReport.Items[j].SubItems[3].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Address.ToString();
                            this.lvReport.Items[j].SubItems[4].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Identifier;
                            this.lvReport.Items[j].SubItems[5].Text = this.Report.Devices[i].TypeName;
                            this.lvReport.Items[j].SubItems[6].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SerialNumber;
                        }
                        else
                        {
                            this.lvReport.Items[j].SubItems[1].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Address.ToString();
                            this.lvReport.Items[j].SubItems[2].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Identifier;
                            this.lvReport.Items[j].SubItems[3].Text = this.Report.Devices[i].TypeName;
                            this.lvReport.Items[j].SubItems[4].Text = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SerialNumber;
                        }
                        j++;
                    }
            this.lvReport.Visible = true;
            this.ResizeColumnHeaders(this.lvReport);
        }

        private void FillStateList(byte FillType)
        {
            // State-report counterpart of FillSearchList, with the same FillType rule: 1 rebuilds
            // the 14 headers and one row per qualifying entry, and any other value rewrites the
            // existing rows. Unlike the search list, rows are made without checking the entry's
            // network indexes. Their text comes from the report entry itself.
            int i, j, idx;
            ListViewItem lvi = null;
            ColumnHeader lvh = null;

            this.lvReport.Visible = false;
            if (FillType == 1)
            {
                this.ReportHeaders = new string[14];
                this.ReportHeaders[0] = cConst.CAPTION_NO_NAME;
                this.ReportHeaders[1] = cConst.REPORT_DEVICE_ADDRESS_CAP;
                this.ReportHeaders[2] = cConst.REPORT_DEVICE_TYPE_NAME_CAP;
                this.ReportHeaders[3] = cConst.REPORT_DEVICE_SERIAL_CAP;
                this.ReportHeaders[4] = cConst.DT_CAP;

                this.ReportHeaders[5] = cConst.REPORT_DEVICE_CE_S_CAP;
                this.ReportHeaders[6] = cConst.REPORT_DEVICE_CE_T1_CAP;
                this.ReportHeaders[7] = cConst.REPORT_DEVICE_CE_T2_CAP;
                this.ReportHeaders[8] = cConst.REPORT_DEVICE_CE_T3_CAP;
                this.ReportHeaders[9] = cConst.REPORT_DEVICE_CE_T4_CAP;

                this.ReportHeaders[10] = cConst.REPORT_DEVICE_TD_T1_CAP;
                this.ReportHeaders[11] = cConst.REPORT_DEVICE_TD_T2_CAP;
                this.ReportHeaders[12] = cConst.REPORT_DEVICE_TD_T3_CAP;
                this.ReportHeaders[13] = cConst.REPORT_DEVICE_TD_T4_CAP;

                this.lvReport.Clear();
                for (i = 0; i < this.ReportHeaders.Length; i++)
                {
                    lvh = new ColumnHeader();
                    lvh.Text = this.ReportHeaders[i];
                    if (i >= 5 && i <= 8)
                        lvh.TextAlign = HorizontalAlignment.Right;
                    else
                        lvh.TextAlign = HorizontalAlignment.Left;
                    this.lvReport.Columns.Add(lvh);
                }

                // Every entry qualifies in EXIST_OBJECT_STATE_REPORT; only answered entries
                // qualify in SIMPLE_OBJECT_STATE_REPORT.
                for (i = 0; i < this.Report.Devices.Length; i++)
                    if (this.ReportExecuteType == EXIST_OBJECT_STATE_REPORT ||
                        (this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_STATE_REPORT))
                    {
                        lvi = new ListViewItem();
                        lvi.Text = "";
                        lvi.Tag = i.ToString();
                        for (j = 0; j < STATE_COLUMN_COUNT; j++)
                            lvi.SubItems.Add("");
                        this.lvReport.Items.Add(lvi);
                    }
            }

            j = 0;
            for (i = 0; i < this.Report.Devices.Length; i++)
                if (this.ReportExecuteType == EXIST_OBJECT_STATE_REPORT ||
                    (this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_STATE_REPORT))
                {
                    if (this.Report.Devices[i].ObjectIdx >= 0 && this.Report.Devices[i].ObjectIdx < cGroup.Network.Objects.Length)
                    {
                        // The live status icon is used when the entry points at an existing
                        // network device. Otherwise the row gets image 1 of imgState, keyed
                        // "Object16.bmp".
                        if (this.Report.Devices[i].DeviceIdx >= 0 && this.Report.Devices[i].DeviceIdx < cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices.Length)
                            this.lvReport.Items[j].ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ExchangeState, cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SessionState);
                        else 
                            this.lvReport.Items[j].ImageIndex = 1;
                    }
                    else
                        this.lvReport.Items[j].ImageIndex = 1;

                    this.lvReport.Items[j].SubItems[0].Text = this.Report.Devices[i].Caption;
                    this.lvReport.Items[j].SubItems[1].Text = this.Report.Devices[i].Address;
                    this.lvReport.Items[j].SubItems[2].Text = this.Report.Devices[i].TypeName;
                    this.lvReport.Items[j].SubItems[3].Text = this.Report.Devices[i].SerialNumber;
                    this.lvReport.Items[j].SubItems[4].Text = this.Report.Devices[i].DT;
                    // CE values fill the columns from 5 and TariffDesc values the columns from 10,
                    // as many as each array holds. For example, five CE values land in columns 5
                    // to 9 and four tariff descriptions in 10 to 13.
                    for (idx = 0; idx < this.Report.Devices[i].CE.Length; idx++)
                        this.lvReport.Items[j].SubItems[5 + idx].Text = this.Report.Devices[i].CE[idx];
                    for (idx = 0; idx < this.Report.Devices[i].TariffDesc.Length; idx++)
                        this.lvReport.Items[j].SubItems[10 + idx].Text = this.Report.Devices[i].TariffDesc[idx];
                    j++;
                }
            this.lvReport.Visible = true;
            this.ResizeColumnHeaders(this.lvReport);
        }

        private string SetEmptyForNullValue(string value)
        {
            // Only null is replaced by cConst.REPORT_EMPTY_VALUE; an empty string is returned
            // unchanged.
            if (null == value)
            {
                return cConst.REPORT_EMPTY_VALUE;
            }
            return value;
        }

        private void FillNetworkTree()
        {
            // Rebuilds the structure tree under the root node tvDevice.Nodes[0] from
            // cGroup.Network. Each device with a qualifying Report entry shows its data types,
            // each data type shows its MC entries, and each MC entry shows a set of label lines.
            // The root must exist: it comes from the designer, and only the viewer mode clears it.
            int i, j, k, ReportIndex, idx;
            string[] CommNames = new string[8];

            TreeNode NetworkNode, ObjectNode, DeviceNode, DataTypeNode, CommNode;
            // The expanded state of the object nodes is saved by position before the clear and
            // restored by position afterwards.
            bool[] ObjExpandinfo = new bool[this.tvDevice.Nodes[0].Nodes.Count];

            for (i = 0; i < ObjExpandinfo.Length; i++)
                ObjExpandinfo[i] = this.tvDevice.Nodes[0].Nodes[i].IsExpanded;

            //-------------------
            // remove old nodes
            //-------------------
            this.tvDevice.Nodes[0].Nodes.Clear();
            this.tvDevice.Nodes[0].Text = cConst.NETWORK_CAP;
            this.tvDevice.Nodes[0].ImageIndex = 0;
            this.tvDevice.Nodes[0].SelectedImageIndex = 0;

            for (i = 0; i < cGroup.Network.Objects.Length; i++)
            {
                ObjectNode = new TreeNode(cGroup.Network.Objects[i].Caption);
                ObjectNode.ImageIndex = 1;
                ObjectNode.SelectedImageIndex = 1;
                // Object nodes and device nodes are tagged with their cGroup indexes for
                // NetworkDeviceChangeState.
                ObjectNode.Tag = i.ToString();
                for (j = 0; j < cGroup.Network.Objects[i].Devices.Length; j++)
                {
                    // Finds the report entry for device j of object i under the mode filter: any
                    // entry in EXIST_OBJECT_NET_REPORT, only answered ones in
                    // SIMPLE_OBJECT_NET_REPORT. Devices without an entry are left out of the tree.
                    ReportIndex = -1;
                    for (k = 0; k < this.Report.Devices.Length; k++)
                        if (i == this.Report.Devices[k].ObjectIdx && j == this.Report.Devices[k].DeviceIdx)
                            if (this.ReportExecuteType == EXIST_OBJECT_NET_REPORT ||
                                (this.Report.Devices[k].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_NET_REPORT))
                            {
                                ReportIndex = k;
                                break;
                            }

                    if (ReportIndex >= 0)
                    {
                        DeviceNode = new TreeNode(cGroup.Network.Objects[i].Devices[j].Caption);
                        DeviceNode.ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[i].Devices[j].ExchangeState, cGroup.Network.Objects[i].Devices[j].SessionState);
                        DeviceNode.SelectedImageIndex = DeviceNode.ImageIndex;
                        DeviceNode.Tag = j.ToString();

                        for (k = 0; k < this.Report.Devices[ReportIndex].DataInfo.Length; k++)
                        {
                            DataTypeNode = new TreeNode(this.Report.Devices[ReportIndex].DataInfo[k].Caption);
                            DataTypeNode.ImageIndex = 29;
                            DataTypeNode.SelectedImageIndex = DataTypeNode.ImageIndex;
                            DataTypeNode.Tag = k.ToString();
                            for (idx = 0; idx < this.Report.Devices[ReportIndex].DataInfo[k].MC.Length; idx++)
                            {
                                CommNode = new TreeNode(this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].Caption);
                                CommNode.ImageIndex = 27;
                                CommNode.SelectedImageIndex = CommNode.ImageIndex;
                                CommNode.Tag = idx.ToString();
                                // The eight label lines are reset for every MC entry, so values
                                // from the previous entry never carry over.
                                CommNames[0] = cConst.PQ_GROUP_CAP + ": ";
                                CommNames[1] = cConst.PQ_TYPE_CAP + ": ";
                                CommNames[2] = cConst.PQ_MSU_CAP + ": ";
                                CommNames[3] = cConst.REPORT_MC_DEVICE_NUMBER_CAP + ": ";
                                CommNames[4] = cConst.REPORT_MC_DEVICE_OBJECT_ADDRESS_CAP + ": ";
                                CommNames[5] = cConst.REPORT_MC_DEVICE_ADDRESS_CAP + ": ";
                                CommNames[6] = cConst.REPORT_MC_DEVICE_IDENTIFIER_CAP + ": ";
                                CommNames[7] = cConst.NETWORK_DEVICE_SERIAL_CAP + ": ";
                                // Names are looked up only when the indexes fall within the bounds
                                // checked here, so a group outside them also leaves the type and
                                // MSU lines as bare labels. Group 1 with type 5 takes its MSU name
                                // from PQ_MSU_DT_NAME; every other pair takes it from PQ_MSU_NAME.
                                if (this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQGroup >= 0 && this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQGroup < 8)
                                {
                                    CommNames[0] += cConst.PQ_GROUP_NAME[this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQGroup];
                                    if (this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQType >= 0 && this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQType < 478)
                                    {
                                        CommNames[1] += cConst.PQ_TYPE_NAME[this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQGroup, this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQType];
                                        if (this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQGroup == 1 && this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQType == 5)
                                        {
                                            if (this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU >= 0 && this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU < 9)
                                                CommNames[2] += cConst.PQ_MSU_DT_NAME[this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU];
                                        }
                                        else
                                            if (this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU >= 0 && this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU < 16)
                                            CommNames[2] += cConst.PQ_MSU_NAME[this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].PQMSU];
                                    }
                                }

                                if (this.Report.Devices[ReportIndex].ShowMCDevice)
                                {
                                    CommNames[3] += this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].DeviceID.ToString();
                                    CommNames[4] += this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].DeviceNetAddress.ToString();
                                    CommNames[5] += this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].DeviceAddress.ToString();
                                    CommNames[6] += SetEmptyForNullValue(this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].DeviceIdentifier);
                                    CommNames[7] += SetEmptyForNullValue(this.Report.Devices[ReportIndex].DataInfo[k].MC[idx].DeviceSerial);
                                }

                                for (int z = 0; z < CommNames.Length; z++)
                                    if (0 == z || 1 == z || 2 == z || (2 <= z) && this.Report.Devices[ReportIndex].ShowMCDevice)
                                    {
                                        TreeNode newNode = new TreeNode(CommNames[z]);
                                        newNode.ImageIndex = 26;
                                        newNode.SelectedImageIndex = newNode.ImageIndex;
                                        newNode.Tag = z.ToString();
                                        CommNode.Nodes.Add(newNode);
                                    }

                                DataTypeNode.Nodes.Add(CommNode);
                            }
                            DeviceNode.Nodes.Add(DataTypeNode);
                        }
                        
                        ObjectNode.Nodes.Add(DeviceNode);
                    }
                }
                // An object with no reported device gets no node.
                if (ObjectNode.Nodes.Count > 0)
                    this.tvDevice.Nodes[0].Nodes.Add(ObjectNode);
            }

            // Selects and expands the root, then restores the earlier object expansion. The bound
            // on both lengths covers a tree that now has fewer objects.
            this.tvDevice.SelectedNode = this.tvDevice.Nodes[0];
            this.tvDevice.Nodes[0].Expand();
            for (i = 0; i < ObjExpandinfo.Length && i < this.tvDevice.Nodes[0].Nodes.Count; i++)
                if (ObjExpandinfo[i] == true)
                    this.tvDevice.Nodes[0].Nodes[i].Expand();
        }

        private void ResizeColumnHeaders(ListView listView)
        {
            // Sets each column to the widest of its header text and its cells, measured in the
            // list's font, plus a 15-pixel margin. Column 0 also counts the small-image width and,
            // with check boxes, 15 more. For example, header 60, widest cell 40, 16-pixel images
            // and check boxes give 40 + 16 + 15 = 71, then 71 + 15 = 86. Column 0 needs the list
            // to have a SmallImageList.
            int i, j;
            double HeaderWidth, ItemWidth;

            Graphics grfx = Graphics.FromHwnd(this.Handle);
            for (i = 0; i < listView.Columns.Count; i++)
            {
                HeaderWidth = 0;
                if (listView.Columns[i].Text != "")
                    HeaderWidth = grfx.MeasureString(listView.Columns[i].Text, listView.Font).Width;
                for (j = 0; j < listView.Items.Count; j++)
                {
                    ItemWidth = 0;

                    // A row with fewer subitems than columns is skipped for the missing columns.
                    if (listView.Items[j].SubItems.Count > i)
                    {
                        if (listView.Items[j].SubItems[i].Text != "")
                            ItemWidth = grfx.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;

                        if (i == 0) ItemWidth += listView.SmallImageList.ImageSize.Width;

                        if (i == 0 && listView.CheckBoxes == true) ItemWidth += 15.0;

                        if (ItemWidth > HeaderWidth) HeaderWidth = ItemWidth;
                    }
                }
                HeaderWidth += 15.0;
                listView.Columns[i].Width = (int)HeaderWidth;
            }
        }

        private bool SetProgress(int ExecutePercent)
        {
            // Progress callback for cReport and cExcelReport. While a read or save is running and
            // no stop has been requested, it moves the bar, redraws the simple-mode results and
            // pumps the message queue. It returns false once StopProcess is set.
            if (this.StopProcess == false)
            {
                if (this.ReadProcess == true || this.SaveProcess == true)
                {
                    // A percentage above the bar's Maximum is ignored entirely, redraw included.
                    if (ExecutePercent <= this.pbProgress.Maximum)
                    {
                        // During an EXIST_OBJECT_NET_REPORT read the bar belongs to the
                        // ProgressForNetReport_* hooks.
                        if (!m_bUseProgressForNetReport)
                        {
                            this.pbProgress.Value = ExecutePercent;
                        }
                        // Only the simple modes rebuild here, with FillType 1, so the rows are
                        // recreated because the set of entries with RequestDone may have grown.
                        if (this.ReadProcess == true)
                            switch (this.ReportExecuteType)
                            {
                                case SIMPLE_OBJECT_SEARCH:
                                    this.FillSearchList(1);
                                    break;
                                case SIMPLE_OBJECT_STATE_REPORT:
                                    this.FillStateList(1);
                                    break;
                                case SIMPLE_OBJECT_NET_REPORT:
                                    this.FillNetworkTree();
                                    break;
                            }
                        // DoEvents processes pending messages, such as a click on Stop, before
                        // control returns to the caller.
                        Application.DoEvents();
                    }
                }
            }
            return !this.StopProcess;
        }

        private bool SaveCEReportToFile(string FilePath, string ObjectCaption)
        {
            // Writes the state report to FilePath through cExcelReport, one REPORT_STRING per
            // qualifying entry of Report.Devices, and returns what SaveReport returns. All entries
            // qualify in EXIST_OBJECT_STATE_REPORT, answered ones in SIMPLE_OBJECT_STATE_REPORT.
            // Each entry must hold at least five CE values and four TariffDesc values.
            int i, count;
            int ReportSize = 0, ReportIndex = 0;
            cExcelReport.REPORT_STRING[] rs;

            // The first pass counts the qualifying entries, so the array has exactly one slot
            // each; the second pass uses the same filter.
            for (i = 0; i < this.Report.Devices.Length; i++)
                if ((this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_STATE_REPORT) || this.ReportExecuteType == EXIST_OBJECT_STATE_REPORT)
                    ReportSize++;
            rs = new cExcelReport.REPORT_STRING[ReportSize];

            // A report without a recorded time is stamped with the current time, and that time
            // stays in Report.ReportDT.
            if (this.Report.ReportDT == DateTime.MinValue)
                this.Report.ReportDT = DateTime.Now;

            //----------------------
            // fill report data
            //----------------------
            for (i = 0; i < this.Report.Devices.Length && ReportIndex < rs.Length; i++)
                if (this.ReportExecuteType == EXIST_OBJECT_STATE_REPORT ||
                    (this.Report.Devices[i].RequestDone == true && this.ReportExecuteType == SIMPLE_OBJECT_STATE_REPORT))
                {
                    rs[ReportIndex].Address = this.Report.Devices[i].Address;
                    rs[ReportIndex].DeviceType = this.Report.Devices[i].TypeName;
                    rs[ReportIndex].SerialNumber = this.Report.Devices[i].SerialNumber;
                    rs[ReportIndex].DeviceDT = this.Report.Devices[i].DT;
                    rs[ReportIndex].SumValue = this.Report.Devices[i].CE[0];
                    rs[ReportIndex].T1Value = this.Report.Devices[i].CE[1];
                    rs[ReportIndex].T2Value = this.Report.Devices[i].CE[2];
                    rs[ReportIndex].T3Value = this.Report.Devices[i].CE[3];
                    rs[ReportIndex].T4Value = this.Report.Devices[i].CE[4];
                    rs[ReportIndex].T1Shedule = this.Report.Devices[i].TariffDesc[0];
                    rs[ReportIndex].T2Shedule = this.Report.Devices[i].TariffDesc[1];
                    rs[ReportIndex].T3Shedule = this.Report.Devices[i].TariffDesc[2];
                    rs[ReportIndex].T4Shedule = this.Report.Devices[i].TariffDesc[3];
                    ReportIndex++;
                }

            //---------------------------
            // save report
            //---------------------------
            return this.ExcelReport.SaveReport(FilePath, ObjectCaption, this.Report.ReportDT, rs);
        }

        private bool AddNewObjectToNetwork(int SimpleObjIdx)
        {
            // Turns the temporary object at SimpleObjIdx into a permanent network object. It
            // rejects a caption or address another object already uses, creates a new object,
            // copies the temporary object's fields, then adds a copy of every answered report
            // device. If creating the object or any device fails, the new object is deleted and
            // false is returned.
            int i, j;
            int ObjIdx = -1;
            bool ItsOk = false;
            bool UseNetSessionParam = false;
            DialogResult dr;

            // Answering Yes sets UseSessionParam on every copied device.
            dr = MessageBox.Show(cConst.REPORT_SESSION_PARAM_ADD_QUESTION_CAP, cConst.INFO_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dr == DialogResult.Yes)
                UseNetSessionParam = true;

            for (i = 0; i < cGroup.Network.Objects.Length; i++)
                if (i != SimpleObjIdx)
                {
                    // Only objects whose CommChanID and StorageID are neither -100000 nor -10000
                    // count as conflicts. A caption match is checked before an address match, and
                    // the first conflict ends the method with an error box.
                    if (cGroup.Network.Objects[i].CommChanID != -100000 &&
                        cGroup.Network.Objects[i].CommChanID != -10000 &&
                        cGroup.Network.Objects[i].StorageID != -100000 &&
                        cGroup.Network.Objects[i].StorageID != -10000 &&
                        cGroup.Network.Objects[i].Caption == cGroup.Network.Objects[SimpleObjIdx].Caption)
                    {
                        MessageBox.Show(cConst.NETWORK_OBJECT_CAPTION_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    if (cGroup.Network.Objects[i].CommChanID != -100000 &&
                        cGroup.Network.Objects[i].CommChanID != -10000 &&
                        cGroup.Network.Objects[i].StorageID != -100000 &&
                        cGroup.Network.Objects[i].StorageID != -10000 &&
                        cGroup.Network.Objects[i].Address == cGroup.Network.Objects[SimpleObjIdx].Address)
                    {
                        MessageBox.Show(cConst.NETWORK_OBJECT_ADDRESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }

            ItsOk = cGroup.AddNewObject(cGroup.Network.Objects[SimpleObjIdx].Caption);
            if (ItsOk == true)
            {
                // The local ObjIdx, not the form field, takes the last entry of
                // cGroup.Network.Objects as the new object.
                ObjIdx = cGroup.Network.Objects.Length - 1;

                cGroup.Network.Objects[ObjIdx].Caption = cGroup.Network.Objects[SimpleObjIdx].Caption;
                cGroup.Network.Objects[ObjIdx].Address = cGroup.Network.Objects[SimpleObjIdx].Address;
                cGroup.Network.Objects[ObjIdx].Identifier = cGroup.Network.Objects[SimpleObjIdx].Identifier;
                cGroup.Network.Objects[ObjIdx].ComputerAddress = cGroup.Network.Objects[SimpleObjIdx].ComputerAddress;
                // The copy gets -1 for its channel and storage instead of the temporary object's
                // values.
                cGroup.Network.Objects[ObjIdx].CommChanID = -1;
                cGroup.Network.Objects[ObjIdx].StorageID = -1;

                // Device copying stops at the first failed AddNewDevice; the new object is then
                // deleted below.
                for (i = 0; i < this.Report.Devices.Length && ItsOk == true; i++)
                    if (this.Report.Devices[i].RequestDone == true)
                    {
                        ItsOk = cGroup.AddNewDevice(ObjIdx, cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ModuleDesc, cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].VersionDesc, cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Caption);
                        if (ItsOk == true)
                        {
                            // The newly added device is the last in the new object's list. Its
                            // settings are copied from the scanned device, except that StorageID
                            // is forced to -1.
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].Checked = true;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].Caption = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Caption;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].Address = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Address;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].Identifier = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].Identifier;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].SerialNumber = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SerialNumber;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].SessionState = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SessionState;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].ExchangeState = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ExchangeState;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].ErrorDescription = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ErrorDescription;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].ProtocolID = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].ProtocolID;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].CommChanID = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].CommChanID;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].StorageID = -1;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].UseSessionParam = UseNetSessionParam;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].UserName = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].UserName;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].UserPass = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].UserPass;
                            cGroup.Network.Objects[ObjIdx].Devices[cGroup.Network.Objects[ObjIdx].Devices.Length - 1].SessionTimeOut = cGroup.Network.Objects[this.Report.Devices[i].ObjectIdx].Devices[this.Report.Devices[i].DeviceIdx].SessionTimeOut;
                        }
                    }
            }

            if (ItsOk == false)
            {
                if (ObjIdx >= 0) cGroup.DeleteObject(ObjIdx);
                ObjIdx = -1;
            }
            return ItsOk;
        }

        private void FillNetworkTreeFromFile(string FilePath, TreeView treeView)
        {
            // Builds treeView from a structure file loaded by Report.LoadNetworkFromFile, with the
            // same object, device, data type, MC and label levels as FillNetworkTree. If loading
            // fails, the tree holds only a root captioned NETWORK_CAP. Device nodes get the fixed
            // image 12 rather than a live status icon, and every object is shown even without
            // devices.
            int i, j, k, idx;
            string[] csNames = new string[8];

            treeView.ImageList = this.imgTree16;
            treeView.Nodes.Clear();
            treeView.Nodes.Add(cConst.NETWORK_CAP);
            treeView.Nodes[0].ImageIndex = 0;
            treeView.Nodes[0].SelectedImageIndex = 0;

            if (this.Report.LoadNetworkFromFile(FilePath) == true)  // если файл сети был загружен
            {
                treeView.Nodes[0].Text = this.Report.Network.Caption;  // загрузка названия сети
                for (i = 0; i < this.Report.Network.Objects.Length; i++)
                {
                    TreeNode objectNode = new TreeNode(this.Report.Network.Objects[i].Caption);  // создание нового узла
                    objectNode.ImageIndex = 1;
                    objectNode.SelectedImageIndex = 1;
                    objectNode.Tag = i.ToString();
                    for (j = 0; j < this.Report.Network.Objects[i].Devices.Length; j++)
                    {
                        TreeNode deviceNode = new TreeNode(this.Report.Network.Objects[i].Devices[j].Caption);
                        deviceNode.ImageIndex = 12;
                        deviceNode.SelectedImageIndex = deviceNode.ImageIndex;
                        deviceNode.Tag = j.ToString();

                        for (k = 0; k < this.Report.Network.Objects[i].Devices[j].Data.Length; k++)
                        {
                            TreeNode dataTypeNode = new TreeNode(this.Report.Network.Objects[i].Devices[j].Data[k].Caption);
                            dataTypeNode.ImageIndex = 29;
                            dataTypeNode.SelectedImageIndex = dataTypeNode.ImageIndex;
                            dataTypeNode.Tag = k.ToString();
                            for (idx = 0; idx < this.Report.Network.Objects[i].Devices[j].Data[k].MC.Length; idx++)
                            {
                                TreeNode commNode = new TreeNode(this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].Caption);
                                commNode.ImageIndex = 27;
                                commNode.SelectedImageIndex = commNode.ImageIndex;
                                commNode.Tag = idx.ToString();
                                csNames[0] = cConst.PQ_GROUP_CAP + ": ";
                                csNames[1] = cConst.PQ_TYPE_CAP + ": ";
                                csNames[2] = cConst.PQ_MSU_CAP + ": ";
                                csNames[3] = cConst.REPORT_MC_DEVICE_NUMBER_CAP + ": ";
                                csNames[4] = cConst.REPORT_MC_DEVICE_OBJECT_ADDRESS_CAP + ": ";
                                csNames[5] = cConst.REPORT_MC_DEVICE_ADDRESS_CAP + ": ";
                                csNames[6] = cConst.REPORT_MC_DEVICE_IDENTIFIER_CAP + ": ";
                                csNames[7] = cConst.NETWORK_DEVICE_SERIAL_CAP + ": ";
                                if (this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQGroup >= 0 && this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQGroup < 8)
                                {
                                    csNames[0] += cConst.PQ_GROUP_NAME[this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQGroup];
                                    if (this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQType >= 0 && this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQType < 478)
                                    {
                                        csNames[1] += cConst.PQ_TYPE_NAME[this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQGroup, this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQType];
                                        if (this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQGroup == 1 && this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQType == 5)
                                        {
                                            if (this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU >= 0 && this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU < 9)
                                                csNames[2] += cConst.PQ_MSU_DT_NAME[this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU];
                                        }
                                        else
                                            if (this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU >= 0 && this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU < 16)
                                            csNames[2] += cConst.PQ_MSU_NAME[this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].PQMSU];
                                    }
                                }

                                if (this.Report.Network.Objects[i].Devices[j].Data[k].MC.Length >= 256)
                                {
                                    csNames[3] += this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].DeviceID.ToString();
                                    csNames[4] += this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].DeviceNetAddress.ToString();
                                    csNames[5] += this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].DeviceAddress.ToString();
                                    csNames[6] += this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].DeviceIdentifier.ToString();
                                    csNames[7] += this.Report.Network.Objects[i].Devices[j].Data[k].MC[idx].DeviceSerial.ToString();
                                }

                                for (int z = 0; z < csNames.Length; z++)
                                    if (0 == z || 1 == z || 2 == z || (2 <= z) && this.Report.Network.Objects[i].Devices[j].Data[k].MC.Length >= 256)
                                    {
                                        TreeNode newNode = new TreeNode(csNames[z]);
                                        newNode.ImageIndex = 26;
                                        newNode.SelectedImageIndex = newNode.ImageIndex;
                                        newNode.Tag = z.ToString();
                                        commNode.Nodes.Add(newNode);
                                    }

                                dataTypeNode.Nodes.Add(commNode);
                            }
                            deviceNode.Nodes.Add(dataTypeNode);
                        }
                        objectNode.Nodes.Add(deviceNode);
                    }
                    treeView.Nodes[0].Nodes.Add(objectNode);
                }
            }

            treeView.SelectedNode = treeView.Nodes[0];
            treeView.Nodes[0].Expand();

        }

        //-------------------
        // Events
        //-------------------
        private void btnObject_Click(object sender, EventArgs e)
        {
            // Acts only after a SIMPLE_OBJECT_SEARCH read left a temporary object in ObjIdx. The
            // edited caption, address, identifier and computer address are first copied onto that
            // temporary object, because AddNewObjectToNetwork checks and copies from it.
            if (this.ReportExecuteType == SIMPLE_OBJECT_SEARCH && this.ObjIdx >= 0 && this.ObjIdx < cGroup.Network.Objects.Length)
            {
                cGroup.Network.Objects[this.ObjIdx].Caption = this.Objects[this.ActiveObject].Caption;
                cGroup.Network.Objects[this.ObjIdx].Address = this.Objects[this.ActiveObject].Address;
                cGroup.Network.Objects[this.ObjIdx].Identifier = this.Objects[this.ActiveObject].Identifier;
                cGroup.Network.Objects[this.ObjIdx].ComputerAddress = this.Objects[this.ActiveObject].ComputerAddress;
                if (AddNewObjectToNetwork(this.ObjIdx) == true)
                    MessageBox.Show(cConst.REQ_OK_CAP, cConst.INFO_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void ProgressForNetReport_Init(int startVaue, int maxValue)
        {
            // Hooked into cMain during an EXIST_OBJECT_NET_REPORT read. It sets the bar's new
            // range, resets the value to the minimum, and repaints at once through Refresh and
            // DoEvents.
            this.pbProgress.Minimum = startVaue;
            this.pbProgress.Maximum = maxValue;
            this.pbProgress.Value = this.pbProgress.Minimum;
            this.pbProgress.Refresh();
            Application.DoEvents();
        }//ProgressForNetReport_Init

        private void ProgressForNetReport_AddValue(int val)
        {
            // Clamps at Maximum: a value of 95 out of 100 plus 10 gives 100.
            if (this.pbProgress.Value + val < this.pbProgress.Maximum)
            {
                this.pbProgress.Value += val;
            }
            else
            {
                this.pbProgress.Value = this.pbProgress.Maximum;
            }
            this.pbProgress.Refresh();
            Application.DoEvents();
        }//ProgressForNetReport_AddValue

        private void btnRead_Click(object sender, EventArgs e)
        {
            int i, z;
            // Runs the read for the current mode. It snapshots the active object's check flags,
            // locks the editing panes, swaps the buttons for a progress bar and Stop, calls
            // cReport.ExecuteReport, then restores the buttons and clears the flags. ReadProcess
            // stays true throughout, which blocks closing and lets SetProgress refresh.
            bool[] Checked = new bool[this.Objects[this.ActiveObject].DeviceType.Length];
            cReport.CONNECT_SETTING[] cs = null;

            //-----------------------
            // check address bounds
            //-----------------------
            if (this.ReportExecuteType == SIMPLE_OBJECT_SEARCH ||
                this.ReportExecuteType == SIMPLE_OBJECT_STATE_REPORT ||
                this.ReportExecuteType == SIMPLE_OBJECT_NET_REPORT)
            {
                // Range check for simple modes. Both addresses are uint, so a span over 1000 is
                // refused, and a last address below the first wraps to a huge difference and is
                // refused as well. For example, 0 to 255 passes and 10 to 5 does not.
                if (this.Objects[this.ActiveObject].LastDeviceAddress - this.Objects[this.ActiveObject].FirstDeviceAddress > 1000)
                {
                    MessageBox.Show(cConst.REPORT_ADDRESS_ERROR_CAP + " 1000", cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Copied so the flags passed to ExecuteReport stay as they were when the read began.
            for (i = 0; i < Checked.Length; i++)
                Checked[i] = this.Objects[this.ActiveObject].DeviceType[i].Checked;

            this.ReadProcess = true;
            this.StopProcess = false;
            this.pbProgress.Value = 0;
            // Stop takes Close's place and the bar fills the space to its left: with the bar at
            // Left 1 and Close at 488, the width is 488 - 2 = 486.
            this.btnStop.Left = this.btnClose.Left;
            this.pbProgress.Width = this.btnStop.Left - this.pbProgress.Left * 2;
            this.scMain.Panel1.Enabled = false;
            this.scHorizontal.Panel1.Enabled = false;
            this.btnObject.Visible = false;
            this.btnRead.Visible = false;
            this.btnExport.Visible = false;
            this.btnClose.Visible = false;
            this.pbProgress.Visible = true;
            this.btnStop.Visible = true;
            // Repaints the new layout before the read starts.
            Application.DoEvents();
            switch (this.ReportExecuteType)
            {
                case EXIST_OBJECT_SEARCH:
                    // Existing-object modes read every device, with no filter and no connection
                    // list. The rows already exist from FillFields, so FillType 0 only refreshes
                    // them.
                    this.Report.ExecuteReport(this.ObjIdx, null, null, 0);
                    this.FillSearchList(0);
                    break;
                case SIMPLE_OBJECT_SEARCH:
                    // Simple modes drop the previous results and show an empty list before a
                    // temporary object is made from the edited settings.
                    this.Report.Devices = new cReport.REPORT_DEVICE[0];
                    this.FillSearchList(1);
                    // ObjIdx receives the temporary object's index, and the read runs only if that
                    // index is valid.
                    this.ObjIdx = cGroup.CreateTempObjectForReport(this.Objects[this.ActiveObject].Caption,
                                       this.Objects[this.ActiveObject].Address,
                                       this.Objects[this.ActiveObject].Identifier,
                                       this.Objects[this.ActiveObject].ComputerAddress,
                                       this.Objects[this.ActiveObject].UserName,
                                       this.Objects[this.ActiveObject].UserPass,
                                       this.Objects[this.ActiveObject].SessionTimeOut,
                                       this.Objects[this.ActiveObject].FirstDeviceAddress,
                                       this.Objects[this.ActiveObject].LastDeviceAddress);
                    if (this.ObjIdx >= 0 && this.ObjIdx < cGroup.Network.Objects.Length)
                    {
                        this.Report.LoadDeviceList(this.ObjIdx, 0);
                        cs = this.GetConnectSetting();
                        this.Report.ExecuteReport(this.ObjIdx, Checked, cs, 0);
                    }
                    // Adding to the network becomes possible only if the read produced rows. The
                    // temporary object is kept for btnObject_Click.
                    this.btnObject.Enabled = (this.lvReport.Items.Count > 0);
                    break;
                case EXIST_OBJECT_STATE_REPORT:
                    this.Report.ExecuteReport(this.ObjIdx, null, null, 1);
                    this.FillStateList(0);
                    break;
                case SIMPLE_OBJECT_STATE_REPORT:
                    this.Report.Devices = new cReport.REPORT_DEVICE[0];
                    this.FillStateList(1);
                    this.ObjIdx = cGroup.CreateTempObjectForReport(this.Objects[this.ActiveObject].Caption,
                                       this.Objects[this.ActiveObject].Address,
                                       this.Objects[this.ActiveObject].Identifier,
                                       this.Objects[this.ActiveObject].ComputerAddress,
                                       this.Objects[this.ActiveObject].UserName,
                                       this.Objects[this.ActiveObject].UserPass,
                                       this.Objects[this.ActiveObject].SessionTimeOut,
                                       this.Objects[this.ActiveObject].FirstDeviceAddress,
                                       this.Objects[this.ActiveObject].LastDeviceAddress);
                    if (this.ObjIdx >= 0 && this.ObjIdx < cGroup.Network.Objects.Length)
                    {
                        this.Report.LoadDeviceList(this.ObjIdx, 1);
                        cs = this.GetConnectSetting();
                        this.Report.ExecuteReport(this.ObjIdx, Checked, cs, 1);
                    }
                    // The state report keeps no temporary object afterwards, and ObjIdx returns to
                    // -1.
                    cGroup.DeleteTempObjectsForReport();
                    this.ObjIdx = -1;
                    break;
                case EXIST_OBJECT_NET_REPORT:
                    // The bar's range stays empty until ProgressForNetReport_Init is called.
                    this.pbProgress.Maximum = this.pbProgress.Minimum = 0;
                    // The hooks and the flag are set only around this call and cleared right after
                    // it.
                    cMain.fnNetReportInitProgres = this.ProgressForNetReport_Init;
                    cMain.fnNetReportProgresAddValue = this.ProgressForNetReport_AddValue;
                    this.m_bUseProgressForNetReport = true;
                    this.Report.ExecuteReport(this.ObjIdx, null, null, 2);
                    cMain.fnNetReportInitProgres = null;
                    cMain.fnNetReportProgresAddValue = null;
                    this.m_bUseProgressForNetReport = false;
                    this.FillNetworkTree();
                    break;
                case SIMPLE_OBJECT_NET_REPORT:
                    this.Report.Devices = new cReport.REPORT_DEVICE[0];
                    this.FillNetworkTree();
                    this.ObjIdx = cGroup.CreateTempObjectForReport(this.Objects[this.ActiveObject].Caption,
                                       this.Objects[this.ActiveObject].Address,
                                       this.Objects[this.ActiveObject].Identifier,
                                       this.Objects[this.ActiveObject].ComputerAddress,
                                       this.Objects[this.ActiveObject].UserName,
                                       this.Objects[this.ActiveObject].UserPass,
                                       this.Objects[this.ActiveObject].SessionTimeOut,
                                       this.Objects[this.ActiveObject].FirstDeviceAddress,
                                       this.Objects[this.ActiveObject].LastDeviceAddress);
                    if (this.ObjIdx >= 0 && this.ObjIdx < cGroup.Network.Objects.Length)
                    {
                        this.Report.LoadDeviceList(this.ObjIdx, 2);
                        cs = this.GetConnectSetting();
                        this.Report.ExecuteReport(this.ObjIdx, Checked, cs, 2);
                    }
                    break;
            }


            this.scMain.Panel1.Enabled = true;
            this.scHorizontal.Panel1.Enabled = true;
            this.btnStop.Visible = false;
            this.pbProgress.Visible = false;
            this.btnObject.Visible = (this.ReportExecuteType == SIMPLE_OBJECT_SEARCH);
            this.btnRead.Visible = true;
            this.btnExport.Visible = (this.ReportExecuteType != EXIST_OBJECT_SEARCH && this.ReportExecuteType != SIMPLE_OBJECT_SEARCH);
            this.btnClose.Visible = true;
            this.StopProcess = true;
            this.ReadProcess = false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Asks for a file, then saves either the state report as XML through
            // SaveCEReportToFile or the structure report as a .kts file through
            // cReport.SaveNetworkToFile. It uses the same locked-UI pattern as btnRead_Click.
            string ObjectCaption = "";

            switch (this.ReportExecuteType)
            {
                case EXIST_OBJECT_SEARCH:
                case EXIST_OBJECT_STATE_REPORT:
                case EXIST_OBJECT_NET_REPORT:
                    // An existing object's caption is used only when ObjIdx is valid; otherwise
                    // the suggested name is the date alone.
                    if (this.ObjIdx >= 0 && this.ObjIdx < cGroup.Network.Objects.Length)
                        ObjectCaption = cGroup.Network.Objects[this.ObjIdx].Caption;
                    break;
                case SIMPLE_OBJECT_SEARCH:
                case SIMPLE_OBJECT_STATE_REPORT:
                case SIMPLE_OBJECT_NET_REPORT:
                    ObjectCaption = this.Objects[this.ActiveObject].Caption;
                    break;
                default:
                    return;
            }

            // The suggested name is the caption followed by day, month and four-digit year,
            // separated by underscores.
            if (ObjectCaption != "")
                this.saveFileDialog.FileName = ObjectCaption + "_" + DateTime.Now.ToString("dd_MM_yyyy");
            else
                this.saveFileDialog.FileName = DateTime.Now.ToString("dd_MM_yyyy");

            switch (this.ReportExecuteType)
            {
                case EXIST_OBJECT_STATE_REPORT:
                case SIMPLE_OBJECT_STATE_REPORT:
                    this.saveFileDialog.Filter = "(*.xml)|*.xml";
                    break;
                case EXIST_OBJECT_NET_REPORT:
                case SIMPLE_OBJECT_NET_REPORT:
                    this.saveFileDialog.Filter = "(*.kts)|*.kts";
                    break;
            }

            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveProcess = true;
                this.StopProcess = false;
                this.pbProgress.Value = 0;
                this.btnStop.Left = this.btnClose.Left;
                this.pbProgress.Width = this.btnStop.Left - this.pbProgress.Left * 2;
                this.scMain.Panel1.Enabled = false;
                this.scHorizontal.Panel1.Enabled = false;
                this.btnRead.Visible = false;
                this.btnExport.Visible = false;
                this.btnClose.Visible = false;
                this.pbProgress.Visible = true;
                this.btnStop.Visible = true;
                switch (this.ReportExecuteType)
                {
                    case EXIST_OBJECT_STATE_REPORT:
                    case SIMPLE_OBJECT_STATE_REPORT:
                        // A failed save only shows an error box; the UI is restored either way.
                        if (this.SaveCEReportToFile(this.saveFileDialog.FileName, ObjectCaption) == false)
                            MessageBox.Show(cConst.REPORT_SAVE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    case EXIST_OBJECT_NET_REPORT:
                    case SIMPLE_OBJECT_NET_REPORT:
                        if (this.Report.SaveNetworkToFile(this.saveFileDialog.FileName) == false)
                            MessageBox.Show(cConst.REPORT_SAVE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                }

                this.scMain.Panel1.Enabled = true;
                this.scHorizontal.Panel1.Enabled = true;
                this.btnStop.Visible = false;
                this.pbProgress.Visible = false;
                this.btnRead.Visible = true;
                this.btnExport.Visible = true;
                this.btnClose.Visible = true;
                this.StopProcess = true;
                this.SaveProcess = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a read or save runs. The buttons are hidden then, but the
            // window's close box still raises this event.
            e.Cancel = (this.ReadProcess == true || this.SaveProcess == true);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Setting StopProcess makes SetProgress return false on its next call;
            // cMain.RequestType is also set to 0.
            cMain.RequestType = 0;
            this.StopProcess = true;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // In viewer mode, the chosen file replaces the whole tree.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                this.FillNetworkTreeFromFile(this.openFileDialog.FileName, this.tvDevice);
        }

        private void fReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the temporary report objects are removed from cGroup and the settings are
            // written, so the next opening of this mode restores objects, size and splitters.
            cGroup.DeleteTempObjectsForReport();
            this.SaveSettingToFile();
        }

        private void fReport_Load(object sender, EventArgs e)
        {
            // Applies the saved size and window state. FormLoaded is true meanwhile, so
            // fReport_Resize does not store the sizes set here.
            this.FormLoaded = true;

            int oldWidth = this.Width;
            int oldHeight = this.Height;

            this.Width = this.WWidth;
            this.Height = this.WHeight;
            // Shifts the form by half the size change to keep its center; growing from 600 to 800
            // wide moves it 100 pixels left.
            this.Left -= (this.Width - oldWidth) / 2;
            this.Top -= (this.Height - oldHeight) / 2;
            if (this.WState == 1)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;
            // Called directly so the horizontal splitter is clamped to the new height before the
            // saved distances are applied.
            fReport_Resize(this, null);

            // The saved splitter distances are applied last, once the size is final.
            this.scMain.SplitterDistance = this.LeftPathWidth;
            this.scHorizontal.SplitterDistance = this.TopPathHeight;

            this.FormLoaded = false;
        }

        private void fReport_Resize(object sender, EventArgs e)
        {
            // Only a normal-state size is remembered, so maximizing does not overwrite the restore
            // size.
            if (!this.FormLoaded && this.WindowState == FormWindowState.Normal)
            {
                this.WWidth = this.Width;
                this.WHeight = this.Height;
            }

            // When the form shrinks past the horizontal splitter, the splitter moves to leave
            // Panel2MinSize (100) below it. For example, height 250 with distance 300 becomes 150,
            // which is stored as TopPathHeight.
            if (this.scHorizontal.SplitterDistance > this.scHorizontal.Height)
            {
                if (this.scHorizontal.Height >= this.scHorizontal.Panel2MinSize)
                    this.scHorizontal.SplitterDistance = this.scHorizontal.Height - this.scHorizontal.Panel2MinSize;
                this.TopPathHeight = this.scHorizontal.SplitterDistance;
            }
        }

        private void tbObjectCaption_TextChanged(object sender, EventArgs e)
        {
            // Shared by the caption, identifier, user name and password boxes. Unless LoadSetting
            // is true, it writes the edited text into the active object; a caption edit also
            // renames the selected object node.
            if (!this.LoadSetting)
            {
                if (sender == this.tbObjectCaption)
                {
                    this.Objects[this.ActiveObject].Caption = ((TextBox)sender).Text;
                    this.tvObjects.SelectedNode.Text = this.Objects[this.ActiveObject].Caption;
                }
                if (sender == this.tbObjectIdentifier)
                    this.Objects[this.ActiveObject].Identifier = ((TextBox)sender).Text;
                if (sender == this.tbUserName)
                    this.Objects[this.ActiveObject].UserName = ((TextBox)sender).Text;
                if (sender == this.tbUserPass)
                    this.Objects[this.ActiveObject].UserPass = ((TextBox)sender).Text;
            }
        }

        private void nudObjectAddress_ValueChanged(object sender, EventArgs e)
        {
            if (!this.LoadSetting)
            {
                // Shared by the five numeric fields. The decimal-to-uint cast holds because the
                // controls allow only 0 to 99999999.
                if (sender == this.nudObjectAddress)
                    this.Objects[this.ActiveObject].Address = (uint)((NumericUpDown)sender).Value;
                if (sender == this.nudComputerAddress)
                    this.Objects[this.ActiveObject].ComputerAddress = (uint)((NumericUpDown)sender).Value;
                if (sender == this.nudFirstDeviceAddress)
                    this.Objects[this.ActiveObject].FirstDeviceAddress = (uint)((NumericUpDown)sender).Value;
                if (sender == this.nudLastDeviceAddress)
                    this.Objects[this.ActiveObject].LastDeviceAddress = (uint)((NumericUpDown)sender).Value;
                if (sender == this.nudSessionTimeOut)
                    this.Objects[this.ActiveObject].SessionTimeOut = (uint)((NumericUpDown)sender).Value;
            }
        }

        private void lvDevice_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The row's Tag is the module index, so the flag reaches the right DeviceType entry
            // even when some modules are hidden.
            if (!this.LoadSetting)
                this.Objects[this.ActiveObject].DeviceType[int.Parse(e.Item.Tag.ToString())].Checked = e.Item.Checked;
        }

        private void itmSelect_Click(object sender, EventArgs e)
        {
            int i;

            // Shared by the five check commands: they check or uncheck the selected rows, or
            // check, uncheck or invert all rows. Each change raises lvDevice_ItemChecked, which
            // stores it in the active object.
            for (i = 0; i < this.lvDevice.Items.Count; i++)
            {
                if (sender == this.itmSelect)
                    if (this.lvDevice.Items[i].Selected == true)
                        this.lvDevice.Items[i].Checked = true;
                if (sender == this.itmUnSelect)
                    if (this.lvDevice.Items[i].Selected == true)
                        this.lvDevice.Items[i].Checked = false;
                if (sender == this.itmSelectAll)
                    this.lvDevice.Items[i].Checked = true;
                if (sender == this.itmUnSelectAll)
                    this.lvDevice.Items[i].Checked = false;
                if (sender == this.itmSelectRevert)
                    this.lvDevice.Items[i].Checked = !(this.lvDevice.Items[i].Checked);
            }
        }

        private void itmNewObject_Click(object sender, EventArgs e)
        {
            // Shared by Add and Delete in the object-tree menu. A new object becomes active and
            // the tree is rebuilt, which also selects it.
            if (sender == this.itmNewObject)
            {
                this.AddNewObject();
                this.ActiveObject = this.Objects.Length - 1;
                this.FillObjectsList();
            }

            if (sender == this.itmDeleteObject)
                if (this.Objects.Length > 1)
                {
                    // Deleting always leaves at least one object. The previous object becomes
                    // active, or the first one when index 0 was deleted; for example, deleting
                    // index 2 makes index 1 active.
                    this.DeleteObject(this.ActiveObject);
                    this.ActiveObject--;
                    if (this.ActiveObject < 0) this.ActiveObject = 0;
                    this.FillObjectsList();
                }
        }

        private void cmObjects_Opening(object sender, CancelEventArgs e)
        {
            // Captions are set each time the menu opens, and Delete is disabled while only one
            // object remains.
            this.itmNewObject.Text = cConst.NETWORK_ADD_OBJECT_CAP;

            this.itmDeleteObject.Text = cConst.NETWORK_DELETE_OBJECT_CAP;
            this.itmDeleteObject.Enabled = (this.Objects.Length > 1);
        }

        private void tvObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Switching objects loads the new object's settings into the editor and discards the
            // previous results. Temporary report objects are deleted, Report.Devices is emptied
            // and ObjIdx is reset, then the empty view for the mode is built.
            if (!this.LoadSetting)
            {
                // The node index equals the object index because FillObjectsList adds nodes in
                // Objects order. ActiveObject is set before FillObjectSetting, so the change
                // handlers write into the newly selected object.
                this.ActiveObject = this.tvObjects.SelectedNode.Index;
                this.FillObjectSetting(this.ActiveObject);
                cGroup.DeleteTempObjectsForReport();
                this.Report.Devices = new cReport.REPORT_DEVICE[0];
                this.ObjIdx = -1;
                switch (this.ReportExecuteType)
                {
                    case SIMPLE_OBJECT_SEARCH:
                        this.FillSearchList(1);
                        this.btnObject.Enabled = (this.lvReport.Items.Count > 0);
                        break;
                    case SIMPLE_OBJECT_STATE_REPORT:
                        this.FillStateList(1);
                        break;
                    case SIMPLE_OBJECT_NET_REPORT:
                        this.FillNetworkTree();
                        break;
                }
            }
        }

        /// <summary>
        /// The splitter that the user drags: it raises SplitterMoving, a move made by code doesn't.
        /// </summary>
        private object DraggedSplitter;

        private void scMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Only moves that the user drags are stored, so splitter changes from layout and
            // resizing are not saved.
            bool Dragged = sender == this.DraggedSplitter || ((Control)sender).Focused;
            // Cleared on every move, so a later move made by code is not mistaken for the earlier
            // drag.
            this.DraggedSplitter = null;
            if (sender == this.scMain && Dragged)
                this.LeftPathWidth = this.scMain.SplitterDistance;
            if (sender == this.scHorizontal && Dragged)
                this.TopPathHeight = this.scHorizontal.SplitterDistance;
        }

        private void pnlDeviceAddress_Resize(object sender, EventArgs e)
        {
            // Splits the panel into two halves, each a label over a field, with any odd pixel
            // going to the right half. For example, width 589 gives 294 on the left and 295 on the
            // right, starting at 294.
            this.lbFirstDeviceAddress.Width = this.pnlDeviceAddress.Width / 2;
            this.nudFirstDeviceAddress.Width = this.lbFirstDeviceAddress.Width;

            this.lbLastDeviceAddress.Left = this.lbFirstDeviceAddress.Right;
            this.nudLastDeviceAddress.Left = this.lbLastDeviceAddress.Left;
            this.lbLastDeviceAddress.Width = this.pnlDeviceAddress.Width - this.lbFirstDeviceAddress.Width;
            this.nudLastDeviceAddress.Width = this.lbLastDeviceAddress.Width;
        }

        private void cmDevice_Opening(object sender, CancelEventArgs e)
        {
            this.itmProtocol.Text = cConst.PROTOCOL_TYPE_CAP;
            this.itmCommChan.Text = cConst.COMM_TYPE_CAP;

            this.itmSelect.Text = cConst.SELECT_CAP;
            this.itmUnSelect.Text = cConst.UNSELECT_CAP;

            this.itmSelectAll.Text = cConst.SELECT_ALL_CAP;
            this.itmUnSelectAll.Text = cConst.UNSELECT_ALL_CAP;
            this.itmSelectRevert.Text = cConst.REVERT_ALL_CAP;

            this.itmSetDefault.Text = cConst.REPORT_SET_DEFAULT_SETTING_CAP;

            // The protocol, channel and default entries appear only when rows are selected, since
            // they act on the selection.
            this.itmProtocol.Visible = (this.lvDevice.SelectedItems.Count > 0);
            this.itmCommChan.Visible = (this.lvDevice.SelectedItems.Count > 0);
            this.itmSeparator1.Visible = (this.lvDevice.SelectedItems.Count > 0);
            this.itmSetDefault.Visible = (this.lvDevice.SelectedItems.Count > 0);
            this.itmSeparator2.Visible = (this.lvDevice.SelectedItems.Count > 0);

            if (this.lvDevice.SelectedItems.Count > 0)
            {
                // The submenus are rebuilt on every opening from the network's current protocol
                // and channel lists. Each item carries its module ID in Tag for itmProtocol_Click
                // and itmCommChan_Click.
                this.itmProtocol.DropDown.Items.Clear();
                this.itmCommChan.DropDown.Items.Clear();

                int i;
                ToolStripMenuItem lmi;
                for (i = 0; i < cGroup.Network.Protocol.Length; i++)
                {
                    lmi = new ToolStripMenuItem();
                    lmi.Text = cGroup.Network.Protocol[i].Caption;
                    lmi.Tag = cGroup.Network.Protocol[i].ID.ToString();
                    lmi.Click += new EventHandler(this.itmProtocol_Click);
                    this.itmProtocol.DropDown.Items.Add(lmi);
                }

                for (i = 0; i < cGroup.Network.CommChan.Length; i++)
                {
                    lmi = new ToolStripMenuItem();
                    lmi.Text = cGroup.Network.CommChan[i].Caption;
                    lmi.Tag = cGroup.Network.CommChan[i].ID.ToString();
                    lmi.Click += new EventHandler(this.itmCommChan_Click);
                    this.itmCommChan.DropDown.Items.Add(lmi);
                }
            }
        }

        private void itmSetDefault_Click(object sender, EventArgs e)
        {
            // Resets each selected row's module to the network-wide protocol and channel for its
            // module name. Both IDs are then checked against the current lists, as in
            // FillObjectSetting, and unknown IDs become -1 with a dash line.
            int i, idx, res;

            for (i = 0; i < this.lvDevice.SelectedItems.Count; i++)
            {
                idx = int.Parse(this.lvDevice.SelectedItems[i].Tag.ToString());
                res = cGroup.GetDeviceModuleSettingIdx(cSetting.DeviceDllList[idx].ModuleName);
                if (res >= 0)
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID = cGroup.Network.DeviceSetting[res].ProtocolID;
                    this.Objects[this.ActiveObject].DeviceType[idx].CommChanID = cGroup.Network.DeviceSetting[res].CommChanID;
                }
                else
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID = -1;
                    this.Objects[this.ActiveObject].DeviceType[idx].CommChanID = -1;
                }

                res = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID);
                if (res >= 0)
                    this.lvDevice.SelectedItems[i].SubItems[1].Text = cGroup.Network.Protocol[res].Caption;
                else
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID = -1;
                    this.lvDevice.SelectedItems[i].SubItems[1].Text = "---------------";
                }
                res = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, this.Objects[this.ActiveObject].DeviceType[idx].CommChanID);
                if (res >= 0)
                    this.lvDevice.SelectedItems[i].SubItems[2].Text = cGroup.Network.CommChan[res].Caption;
                else
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].CommChanID = -1;
                    this.lvDevice.SelectedItems[i].SubItems[2].Text = "---------------";
                }
            }
            this.ResizeColumnHeaders(this.lvDevice);
        }

        private void itmProtocol_Click(object sender, EventArgs e)
        {
            int i, idx, res;

            for (i = 0; i < this.lvDevice.SelectedItems.Count; i++)
            {
                idx = int.Parse(this.lvDevice.SelectedItems[i].Tag.ToString());
                // The clicked submenu item's Tag holds the protocol ID, which is applied to every
                // selected row. An ID missing from the list is stored as -1 and shown as a dash
                // line.
                this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());
                res = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID);
                if (res >= 0)
                    this.lvDevice.SelectedItems[i].SubItems[1].Text = cGroup.Network.Protocol[res].Caption;
                else
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].ProtocolID = -1;
                    this.lvDevice.SelectedItems[i].SubItems[1].Text = "---------------";
                }
            }
            this.ResizeColumnHeaders(this.lvDevice);
        }

        private void itmCommChan_Click(object sender, EventArgs e)
        {
            int i, idx, res;

            // Same as itmProtocol_Click, for the communication channel in subitem 2.
            for (i = 0; i < this.lvDevice.SelectedItems.Count; i++)
            {
                idx = int.Parse(this.lvDevice.SelectedItems[i].Tag.ToString());
                this.Objects[this.ActiveObject].DeviceType[idx].CommChanID = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());
                res = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, this.Objects[this.ActiveObject].DeviceType[idx].CommChanID);
                if (res >= 0)
                    this.lvDevice.SelectedItems[i].SubItems[2].Text = cGroup.Network.CommChan[res].Caption;
                else
                {
                    this.Objects[this.ActiveObject].DeviceType[idx].CommChanID = -1;
                    this.lvDevice.SelectedItems[i].SubItems[2].Text = "---------------";
                }
            }
            this.ResizeColumnHeaders(this.lvDevice);
        }

        private void tvObjects_EnabledChanged(object sender, EventArgs e)
        {
            // The tree gets a gray background whenever it is disabled.
            if (((TreeView)sender).Enabled)
                ((TreeView)sender).BackColor = SystemColors.Window;
            else
                ((TreeView)sender).BackColor = SystemColors.Control;
        }

        private void fReport_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 calls fMain.ShowHelpTopic.
            fMain.ShowHelpTopic();
        }
    }
}
