using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Import of an object's devices from an .xlsx file written by ObjectDevicesExportImport: the
    /// rows are shown under the object to be ticked, and the ticked ones are added to it. Rows of
    /// a device type that is not installed cannot be ticked.
    /// </summary>
    public partial class ObjectsTreeImport : Form
    {
        private int ObjectIndex;

        public ObjectsTreeImport(int objectIndex)
        {
            InitializeComponent();
            ObjectIndex = objectIndex;
            this.Text = cConst.ITM_LOAD_FROM_FILE_CAP;
            btnImport.Text = cConst.ADD_CAP;
            btnCancel.Text = cConst.BTN_CANCEL_CAP;
        }

        private void ObjectsTreeImport_Load(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Dlg.Filter = cConst.EXCEL_FILE + " (*.xlsx)|*.xlsx";
            if (Dlg.ShowDialog(this) != DialogResult.OK)
            {
                Close();
                return;
            }
            // An error here would never reach the caller's catch (Mono drops the window): it is
            // shown, and the import closes.
            try
            {
                FillTree(Dlg.FileName);
            }
            catch (Exception ex)
            {
                Close();
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// One node a row from row 2 on, in the columns of ObjectDevicesExportImport.ExportColumnDesc;
        /// the node's Tag holds the row's cells.
        /// </summary>
        private void FillTree(string FileName)
        {
            TreeNode Root = tvDevices.Nodes.Add(cGroup.Network.Objects[ObjectIndex].Caption);
            using (XLWorkbook Book = new XLWorkbook(FileName))
            {
                IXLWorksheet Sheet = Book.Worksheet(1);
                for (int r = 2; Sheet.LastRowUsed() != null && r <= Sheet.LastRowUsed().RowNumber(); r++)
                {
                    string[] Cell = Enumerable.Range(1, ObjectDevicesExportImport.ExportColumnDesc.Length).Select(c => Sheet.Cell(r, c).GetString()).ToArray();
                    // Devices of a type the exporting program lacked are blank rows.
                    if (Cell[1] == "") continue;
                    TreeNode Node = Root.Nodes.Add(Cell[1] + " (" + Cell[2] + " " + Cell[3] + ", " + cConst.ADDRESS_CAP + " " + Cell[4] + ")");
                    Node.Tag = Cell;
                    Node.Checked = ModuleIndex(Cell) >= 0;
                    if (!Node.Checked) Node.ForeColor = SystemColors.GrayText;
                }
            }
            Root.Checked = true;
            Root.ExpandAll();
        }

        private static int ModuleIndex(string[] Cell)
        {
            return Array.FindIndex(cSetting.DeviceDllList, d => d.DevCaption == Cell[2]);
        }

        private void tvDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            if (e.Node.Parent == null)
                foreach (TreeNode Node in e.Node.Nodes) Node.Checked = e.Node.Checked && ModuleIndex((string[])Node.Tag) >= 0;
            else if (ModuleIndex((string[])e.Node.Tag) < 0)
                e.Node.Checked = false;
        }

        /// <summary>
        /// Adds the ticked devices to the object. A device's channel is the network channel of the
        /// same kind and settings, found as the export read them; without one it keeps the channel
        /// AddNewDevice gives.
        /// </summary>
        private void ImportChecked()
        {
            int ActiveCommChan = cGroup.ActiveModule.CommChanID;
            foreach (TreeNode Node in tvDevices.Nodes[0].Nodes)
            {
                if (!Node.Checked) continue;
                string[] Cell = (string[])Node.Tag;
                cSetting.DEVICE_DLL_DESC Module = cSetting.DeviceDllList[ModuleIndex(Cell)];
                int Version = Array.FindIndex(Module.Device, v => v.Caption == Cell[3]);
                if (!cGroup.AddNewDevice(ObjectIndex, Module.ModuleName, Version >= 0 ? Module.Device[Version].Desc : "__________", Cell[1])) break;
                cGroup.DEVICE[] Devices = cGroup.Network.Objects[ObjectIndex].Devices;
                uint.TryParse(Cell[4], out Devices[Devices.Length - 1].Address);
                Devices[Devices.Length - 1].Identifier = Cell[5];
                Devices[Devices.Length - 1].SerialNumber = Cell[6];
                foreach (cGroup.MODULE_SETTING CommChan in cGroup.Network.CommChan)
                {
                    string Caption = "", Setting = "";
                    int DllIndex = -1, DirectoryIndex = -1;
                    if (Cell[7] != "" && ObjectDevicesExportImport.GetComChanData(CommChan.ID, ref Caption, ref Setting, ref DllIndex, ref DirectoryIndex) && Caption == Cell[7] && Setting == Cell[8])
                    {
                        Devices[Devices.Length - 1].CommChanID = CommChan.ID;
                        break;
                    }
                }
            }
            // GetComChanData switches the active channel; the one active before is restored.
            if (ActiveCommChan >= 0 && ActiveCommChan != cGroup.ActiveModule.CommChanID)
                cGroup.ActiveModule.CommChanID = cMain.ChangeActiveCommChan(ActiveCommChan, cGroup.ActiveModule.CommChanID).Code == 0 ? ActiveCommChan : -1;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                ImportChecked();
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
            if (fMain.ThisObj != null) fMain.ThisObj.ReDrawTreeNetDevices();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
