/*
 * Dispatches the main form's actions and drives its two trees. Action menu items and toolbar
 * buttons carry an action index in their Tag. Their click handlers check cMain.RequestType and
 * cMain.RGTN, and ExecuteInterfaceAction then checks the user type's access table and routes the
 * section/action pair to cMain.ExecuteRequest, file dialogs or exports before rebuilding the work
 * area. Tree handlers work as a pair: BeforeSelect disables the tree and saves the page being
 * left, and AfterSelect records back-history, fills the work area and re-enables the tree. Form
 * lifecycle handlers size the tree splitter when the form is shown and save page, device, network
 * and setting state when it closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AdminTools.Properties;
using ClosedXML.Excel;

namespace AdminTools
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Rebuilds ParentItem's drop-down with one submenu per visible device DLL. When a DLL has
        /// more than one device, the submenu opens with a whole-DLL entry and a separator, then
        /// lists each visible device. Example: DLL 2 with three devices, the second hidden, yields
        /// entries tagged "2.-1", a separator, "2.0" and "2.2". OneDevice chooses between
        /// itmNewDevice_Click and itmNewGroupDevice_Click for every entry. A DLL's submenu is added
        /// even when none of its devices is visible.
        /// </summary>
        private void FillDeviceItemList(ToolStripMenuItem ParentItem, bool OneDevice)
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            ParentItem.DropDownItems.Clear();

            for (int n = 0; n <= cSetting.DeviceDllList.Length - 1; n++)
            {
                if (cSetting.DeviceDllList[n].Visible)
                {
                    int j;

                    ToolStripMenuItem DeviceTypeItem = new ToolStripMenuItem();

                    DeviceTypeItem.Text = cSetting.DeviceDllList[n].DevCaption;
                    DeviceTypeItem.ToolTipText = DeviceTypeItem.Text;
                    DeviceTypeItem.Image = imgTree16.Images[11];
                    // The DLL's own submenu item gets no Click handler, and its Tag stays empty.
                    DeviceTypeItem.Tag = "";

                    ToolStripMenuItem CommonItem;

                    // The whole-DLL entry and its separator appear only for DLLs with two or more
                    // devices; a single-device DLL lists just that device.
                    if (cSetting.DeviceDllList[n].Device.Length > 1)
                    {
                        CommonItem = new ToolStripMenuItem();

                        CommonItem.Text = cSetting.DeviceDllList[n].DevCaption;
                        CommonItem.ToolTipText = CommonItem.Text;
                        CommonItem.Image = imgTree16.Images[11];
                        // The device part -1 keeps this entry's Tag apart from the per-device
                        // entries, whose device parts are 0 or more.
                        CommonItem.Tag = n + ".-1";

                        if (OneDevice) CommonItem.Click += itmNewDevice_Click;
                        else CommonItem.Click += itmNewGroupDevice_Click;

                        DeviceTypeItem.DropDownItems.Add(CommonItem);

                        ToolStripSeparator dSep = new ToolStripSeparator();
                        DeviceTypeItem.DropDownItems.Add(dSep);
                    }

                    for (j = 0; j <= cSetting.DeviceDllList[n].Device.Length - 1; j++)
                    {
                        if (cSetting.DeviceDllList[n].Device[j].Visible)
                        {
                            CommonItem = new ToolStripMenuItem();

                            CommonItem.Text = cSetting.DeviceDllList[n].Device[j].Caption;
                            CommonItem.ToolTipText = CommonItem.Text;
                            CommonItem.Image = imgTree16.Images[12];
                            // The Tag holds the DLL index and the device index, joined by a dot,
                            // for example "3.1" for DLL 3, device 1.
                            CommonItem.Tag = n + "." + j;

                            if (OneDevice) CommonItem.Click += itmNewDevice_Click;
                            else CommonItem.Click += itmNewGroupDevice_Click;

                            DeviceTypeItem.DropDownItems.Add(CommonItem);
                        }
                    }

                    // The submenu is attached only after its children are built.
                    ParentItem.DropDownItems.Add(DeviceTypeItem);
                }
            }
        }

        /// <summary>
        /// Looks up whether the current user type may run ActionID in section InterfaceID. IDs
        /// outside 0..9 for the section or 0..8 for the action give false without reading any
        /// table. A user type that matches none of the four constants also gives false. PageID
        /// matters only for the single override below.
        /// </summary>
        private bool CheckActionAccess(int InterfaceID, int PageID, int ActionID)
        {
            bool Result = false;

            if ((InterfaceID >= 0) && (InterfaceID < 10) && (ActionID >= 0) && (ActionID < 9))
            {
                // Each user type has its own two-dimensional table, indexed first by section, then
                // by action.
                switch (cMain.User.Type)
                {
                    case cConst.USER_TYPE:
                        Result = cConst.ActionUserAccess[InterfaceID, ActionID];
                        break;
                    case cConst.OPERATOR_TYPE:
                        Result = cConst.ActionOperatorAccess[InterfaceID, ActionID];
                        break;
                    case cConst.ADMIN_TYPE:
                        Result = cConst.ActionAdminAccess[InterfaceID, ActionID];
                        break;
                    case cConst.SADMIN_TYPE:
                        Result = cConst.ActionSAdminAccess[InterfaceID, ActionID];
                        break;
                }

                // This override runs after the table lookup, so section 5, page 10001, action 4 is
                // allowed for every user type. Like the lookup, it applies only inside the range
                // check.
                if ((InterfaceID == 5) && (PageID == 10001) && (ActionID == 4))
                {
                    Result = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// Runs one action of the current section. It returns false when access is denied, when the
        /// action number has no case in its section, or when a needed control is missing. Callers
        /// treat false as an access error. Where no early return intervenes, it rebuilds the page
        /// work area, except after export-type actions. It resets cMain.RequestType to 0 before
        /// returning.
        /// </summary>
        public bool ExecuteInterfaceAction(int InterfaceID, int PageID, int ActionID)
        {
            bool Result = true;

            // While another request is running, nothing is done and true is returned, so callers
            // show no error.
            if (cMain.RequestType != 0) return true;

            if (CheckActionAccess(InterfaceID, PageID, ActionID))
            {
                switch (InterfaceID)
                {
                    // Section 0 maps actions 0, 1 and 2 to requests 2, 3 and 1.
                    case 0:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(2, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(3, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(1, true);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        // After a successful section 0 action on a tree node whose ImageIndex is 2
                        // through 9, the network view and bolding are refreshed. The method then
                        // returns early, skipping the page rebuild below. tvMain.SelectedNode must
                        // be non-null here.
                        if ((Result) && (tvMain.SelectedNode.ImageIndex >= 2) && (tvMain.SelectedNode.ImageIndex <= 9))
                        {
                            FillNetworkWorkArea(tvMain.SelectedNode);
                            DrawSelectedDevice(tvMain);
                            cMain.RequestType = 0;

                            return Result;
                        }

                        break;

                    case 1:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(4, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(6, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(5, true);
                                break;
                            case 3:
                                ExcelDateTime.Export(null);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;

                    case 2:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(7, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(8, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(9, true);
                                break;
                            case 3:
                                ExcelInfo.ExportExcel(null);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;

                    // Section 3 has only action 0; any other action number fails.
                    case 3:

                        if (ActionID == 0)
                        {
                            cMain.ExecuteRequest(10, true);
                        }
                        else
                        {
                            Result = false;
                        }

                        break;

                    case 4:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(11, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(12, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(13, true);
                                break;
                            case 3:
                                cMain.ExecuteRequest(14, true);
                                break;
                            case 4:
                                cMain.ExecuteRequest(15, true);
                                break;
                            // Loads a user configuration chosen by the user. Cancelling the dialog
                            // or failing to load still leaves Result true; only the error box
                            // tells the user about a failure.
                            case 5:

                                openFileDialog.Multiselect = false;
                                openFileDialog.Filter = cConst.CONFIG_FILE_FILTER_CAP + " " + cConst.CONFIG_FILE_FILTER;
                                openFileDialog.DefaultExt = "*.dss";

                                if (openFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    if (!cMain.LoadUserConfigFromFile(openFileDialog.FileName))
                                    {
                                        MessageBox.Show(cConst.FILE_LOAD_CONFIG_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }

                                break;
                            // Saves the user configuration, with the same filter and extension as
                            // loading. A save failure shows an error box but does not change
                            // Result.
                            case 6:

                                saveFileDialog.Filter = cConst.CONFIG_FILE_FILTER_CAP + " " + cConst.CONFIG_FILE_FILTER;
                                saveFileDialog.DefaultExt = "*.dss";

                                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    if (!cMain.SaveUserConfigToFile(saveFileDialog.FileName))
                                    {
                                        MessageBox.Show(cConst.FILE_SAVE_CONFIG_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }

                                break;

                            case 7:

                                // Without a configuration control, the action does nothing and
                                // still counts as success.
                                if (ctrlConfiguration != null)
                                {
                                    ctrlConfiguration.RunImportWizard();
                                }

                                break;

                            case 8:
                                ExcelConfig.ExportExcel(null);
                                break;

                            default:
                                Result = false;
                                break;
                        }

                        break;

                    case 5:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(16, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(17, true);
                                break;
                            // Actions 2 and 3 do nothing here but succeed, so the page rebuild
                            // below still runs for them.
                            case 2:
                            case 3:
                                break;
                            case 4:

                                // Saving the diagram needs ctrlDiagramm; without it, Result is
                                // false and the caller shows the access error.
                                if (ctrlDiagramm != null)
                                {
                                    saveFileDialog.Filter = cConst.BITMAP_CAP + " (*.bmp)|*.bmp";
                                    saveFileDialog.DefaultExt = "*.bmp";

                                    // The suggested file name comes from the last execution time,
                                    // laid out as day_month_year_hour_minute_second.
                                    // DateTime.MinValue means no execution time is set, so the
                                    // current time is used instead.
                                    if (cMain.State.ExecuteDT != DateTime.MinValue)
                                    {
                                        saveFileDialog.FileName = cMain.State.ExecuteDT.ToString("dd_MM_yyyy_HH_mm_ss");
                                    }
                                    else
                                    {
                                        saveFileDialog.FileName = DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");
                                    }

                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        ctrlDiagramm.SaveDiagrammToFile(saveFileDialog.FileName);
                                    }

                                    // saveFileDialog is shared with other actions, so the
                                    // suggested name is cleared and not carried into the next
                                    // save.
                                    saveFileDialog.FileName = String.Empty;
                                }
                                else
                                {
                                    Result = false;
                                }

                                break;
                            case 5:

                                if (ctrlState == null)
                                {
                                    Common.ThrowInfo(cConst.EXPORT_TO_EXCEL_UNSUPPORTED_BOOKMARK, "_APPLICATION INFO EXCEPTION_");
                                }

                                ctrlState.ExportExcel(null);

                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;

                    case 6:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(19, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(20, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(21, true);
                                break;
                            case 3:
                                cMain.ExecuteRequest(22, true);
                                break;
                            case 4:

                                // Setting the data interval from depth happens only when
                                // Data.ExecuteType equals 1; otherwise the action silently
                                // succeeds.
                                if (cMain.Data.ExecuteType == 1)
                                {
                                    cMain.SetDataIntervalFromDeep();
                                }

                                break;
                            case 5:
                                // The export is given 6, the same number as this section; the
                                // journal section passes 7 below.
                                DbExport.ExecuteExport(6);
                                break;
                            case 6:
                                ExcelData.ExportExcel(null);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;

                    case 7:

                        switch (ActionID)
                        {
                            case 0:
                                cMain.ExecuteRequest(23, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(24, true);
                                break;
                            case 2:
                                cMain.ExecuteRequest(25, true);
                                break;
                            case 3:

                                // Like the data section, the journal interval is set from depth
                                // only when Journal.ExecuteType equals 1.
                                if (cMain.Journal.ExecuteType == 1)
                                {
                                    cMain.SetJournalIntervalFromDeep();
                                }

                                break;
                            case 4:
                                DbExport.ExecuteExport(7);
                                break;
                            case 5:
                                ctrlJournal.ExportExcel(null);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;

                    // Section 8 mirrors section 0's requests 2, 3 and 1. Before actions 0 and 2,
                    // the active module's version description is overwritten with underscores and
                    // its serial number is emptied.
                    case 8:

                        switch (ActionID)
                        {
                            case 0:
                                cGroup.SetVersionDesc(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, "__________");
                                cGroup.SetSerialNumber(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, String.Empty);
                                cMain.ExecuteRequest(2, true);
                                break;
                            case 1:
                                cMain.ExecuteRequest(3, true);
                                break;
                            case 2:
                                cGroup.SetVersionDesc(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, "__________");
                                cGroup.SetSerialNumber(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, String.Empty);
                                cMain.ExecuteRequest(1, true);
                                break;
                            default:
                                Result = false;
                                break;
                        }

                        break;
                    default:
                        Result = false;
                        break;
                }

                // Rebuilds the work area only while the current SectionID is 0..9. The nested
                // tests skip eight section/action pairs: (6,5), (7,4), (1,3), (5,5), (7,5), (6,6),
                // (4,8) and (2,3). Each of these runs an Excel or database export, so the shown
                // page stays as it is. The switch below keys on InterfaceID, not SectionID. The
                // focus call at the end runs for skipped pairs too.
                if ((cMain.SectionID >= 0) && (cMain.SectionID < 10))
                {
                    if ((InterfaceID != 6) || (ActionID != 5))
                    {
                        if ((InterfaceID != 7) || (ActionID != 4))
                        {
                            if ((InterfaceID != 1) || (ActionID != 3))
                            {
                                if ((InterfaceID != 5) || (ActionID != 5))
                                {
                                    if ((InterfaceID != 7) || (ActionID != 5))
                                    {
                                        if ((InterfaceID != 6) || (ActionID != 6))
                                        {
                                            if ((InterfaceID != 4) || (ActionID != 8))
                                            {
                                                if ((InterfaceID != 2) || (ActionID != 3))
                                                {
                                                    switch (InterfaceID)
                                                    {
                                                        case 2:
                                                        case 4:
                                                        case 6:
                                                            ClearPageWorkArea();
                                                            // The panel ends up hidden while the action menu,
                                                            // action buttons and page are rebuilt, and it is
                                                            // shown again once the page is filled.
                                                            pnlWorkArea.Visible = true;
                                                            pnlWorkArea.Visible = false;
                                                            FillActionItemList(itmAction);
                                                            FillActionButtonList(tsAction);

                                                            FillPageWorkArea(cConst.SECTION_PARAM_DATA);
                                                            pnlWorkArea.Visible = true;
                                                            break;
                                                        default:
                                                            // Sections other than 2, 4 and 6 refill the page
                                                            // with 0 and keep their action menu and buttons.
                                                            FillPageWorkArea(0);
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    pnlWorkArea.Focus();
                }
            }
            else
            {
                Result = false;
            }

            // Runs on success, on failure and on denial alike, so a failed action never leaves a
            // request marked as running.
            cMain.RequestType = 0;

            return Result;
        }

        /// <summary>
        /// Shows the settings dialog modally over cMain.ParentControl, passing the current
        /// SectionID as a byte. On OK, the active node's page is saved and its device work area
        /// refilled. cMain.ParentControl must be an fMain, because it is cast without a check.
        /// HelpTopicID is captured first and restored at the end.
        /// </summary>
        public static void ShowPageSetting()
        {
            string SaveHelpTopicID = HelpTopicID;

            SettingForm = new fSetting();

            SettingForm.DialogResult = DialogResult.Cancel;
            SettingForm.SettingType = (byte)cMain.SectionID;

            DialogResult Result = SettingForm.ShowDialog(cMain.ParentControl);

            // Clears the static reference once the dialog has closed.
            SettingForm = null;

            // With no active node there is nothing to save or refill, even after OK.
            if ((Result == DialogResult.OK) && (((fMain)cMain.ParentControl).ActiveNode != null))
            {
                ((fMain)cMain.ParentControl).SavePageToFile(((fMain)cMain.ParentControl).ActiveNode);
                ((fMain)cMain.ParentControl).FillDeviceWorkArea(((fMain)cMain.ParentControl).ActiveNode, cConst.SECTION_PARAM_DATA);
            }

            HelpTopicID = SaveHelpTopicID;
        }

        /// <summary>
        /// Bolds every checked device node in tvMain that has the same ModuleDesc and VersionDesc
        /// as the selected device, along with that node's parent. Only the two levels under the
        /// root are visited. A node's Tag gives the device index, and its parent's Tag gives the
        /// object index, into cGroup.Network.Objects. Example: with the selected node tagged "1"
        /// under an object tagged "0", a checked node tagged "3" under object "2" whose
        /// descriptions match is bolded, and so is object "2".
        /// </summary>
        private void DrawSelectedDevice(TreeView treeView)
        {
            // Every visited node is first reset to a regular font, so bolding from an earlier
            // selection does not linger.
            treeView.Nodes[0].NodeFont = new Font(treeView.Font, FontStyle.Regular);
            treeView.Nodes[0].ForeColor = treeView.ForeColor;

            for (int i = 0; i <= treeView.Nodes[0].Nodes.Count - 1; i++)
            {
                treeView.Nodes[0].Nodes[i].NodeFont = new Font(treeView.Font, FontStyle.Regular);

                for (int j = 0; j <= treeView.Nodes[0].Nodes[i].Nodes.Count - 1; j++)
                {
                    treeView.Nodes[0].Nodes[i].Nodes[j].NodeFont = new Font(treeView.Font, FontStyle.Regular);

                    // When no device node (ImageIndex 2 through 9) is selected, the loop only
                    // resets fonts.
                    if ((treeView.SelectedNode != null) && ((treeView.SelectedNode.ImageIndex >= 2) && (treeView.SelectedNode.ImageIndex <= 9)))
                    {
                        int ParentIndex2 = int.Parse(treeView.SelectedNode.Parent.Tag.ToString());
                        int DeviceIndex2 = int.Parse(treeView.SelectedNode.Tag.ToString());

                        if ((treeView.Nodes[0].Nodes[i].Nodes[j].ImageIndex >= 2) && (treeView.Nodes[0].Nodes[i].Nodes[j].ImageIndex <= 9))
                        {
                            int ParentIndex1 = int.Parse(treeView.Nodes[0].Nodes[i].Nodes[j].Parent.Tag.ToString());
                            int DeviceIndex1 = int.Parse(treeView.Nodes[0].Nodes[i].Nodes[j].Tag.ToString());

                            if ((cGroup.Network.Objects[ParentIndex1].Devices[DeviceIndex1].ModuleDesc == cGroup.Network.Objects[ParentIndex2].Devices[DeviceIndex2].ModuleDesc) &&
                                (cGroup.Network.Objects[ParentIndex1].Devices[DeviceIndex1].VersionDesc == cGroup.Network.Objects[ParentIndex2].Devices[DeviceIndex2].VersionDesc) &&
                                (treeView.Nodes[0].Nodes[i].Nodes[j].Checked))
                            {
                                treeView.Nodes[0].Nodes[i].Nodes[j].NodeFont = new Font(treeView.Font, FontStyle.Bold);

                                // The parent object node is given the same bold Font object,
                                // marking which objects hold matching devices.
                                treeView.Nodes[0].Nodes[i].NodeFont = treeView.Nodes[0].Nodes[i].Nodes[j].NodeFont;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds imgDeviceTypes with exactly one image per entry in DeviceDllList, in the same
        /// order, so image i belongs to DLL i. Each photo is read from DEVICE_PHOTO_FOLDER plus
        /// ModuleName plus DEVICE_PHOTO_FILE_EXT. A missing file, or one Image.FromFile cannot
        /// read, takes the first image of imgDefaultType, which keeps the indices aligned.
        /// </summary>
        private void FillDeviceImageList()
        {
            int i;

            Image img = null;

            imgDeviceTypes.Images.Clear();

            for (i = 0; i <= cSetting.DeviceDllList.Length - 1; i++)
            {
                string FileName = cSetting.DeviceDllList[i].ModuleName + cConst.DEVICE_PHOTO_FILE_EXT;

                FileName = cMain.DEVICE_PHOTO_FOLDER + FileName;

                if (System.IO.File.Exists(FileName))
                {
                    try
                    {
                        img = Image.FromFile(FileName);
                    }
                    catch
                    {
                        img = null;
                    }

                    if (img != null)
                    {
                        imgDeviceTypes.Images.Add(img);
                    }
                    else
                    {
                        imgDeviceTypes.Images.Add(imgDefaultType.Images[0]);
                    }
                }
                else
                {
                    imgDeviceTypes.Images.Add(imgDefaultType.Images[0]);
                }
            }
        }

        /// <summary>
        /// On close, unless LanchError is set, the form saves the active page and the device
        /// parameters, then frees the device DLLs. It then saves the network and finally the
        /// settings, keyed by the active module's communication channel. The channel ID is read
        /// before SaveNetwork runs and is passed to SaveSettingToFile afterward.
        /// </summary>
        private void fMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (LanchError) return;

            SavePageToFile(ActiveNode);
            cMain.SaveDeviceParameters();
            cMain.FreeDeviceDll();
            int CommChanID = cGroup.ActiveModule.CommChanID;
            cGroup.SaveNetwork(String.Empty);

            SaveSettingToFile(CommChanID);

            cMain.RequestType = 0;
        }

        private void fMain_SizeChanged(object sender, EventArgs e)
        {
            // Mono lays the box out at its text's width unless its MinimumSize says more (less its
            // margins, or the box does not fit and is hidden); the Width below lays it out again.
            tbPath.TextBox.MinimumSize = new Size(tsPath.Size.Width - lbPath.Size.Width - tsbMove.Size.Width - 2 - tbPath.Margin.Horizontal, 0);
            // Example: with tsPath 600 wide, lbPath 40 and tsbMove 24, the box becomes 600 - 40 -
            // 24 - 2 = 534 wide.
            tbPath.Width = tsPath.Size.Width - lbPath.Size.Width - tsbMove.Size.Width - 2;
        }

        /// <summary>
        /// Sizes the lower tree panel to the stored height for the current exchange mode:
        /// DevFunctionHeight in device mode, NetFunctionHeight otherwise. A stored height that does
        /// not fit is halved to half the tree height. Example: scTree 500 high with
        /// DevFunctionHeight 600 gives 250 and a SplitterDistance of 250; with 120 the distance is
        /// 380.
        /// </summary>
        private void fMain_Shown(object sender, EventArgs e)
        {
            if (cGroup.ExchangeMode == cConst.DEVICE_EXCHANGE_MODE)
            {
                if (DevFunctionHeight >= scTree.Height) DevFunctionHeight = scTree.Height / 2;
                scTree.SplitterDistance = scTree.Height - DevFunctionHeight;
            }
            else
            {
                if (NetFunctionHeight >= scTree.Height) NetFunctionHeight = scTree.Height / 2;
                scTree.SplitterDistance = scTree.Height - NetFunctionHeight;
            }
        }

        private void fMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// Reports whether the device's temporary data file can be opened. Its name is the hash of
        /// UniqueKey + "D" + Data.ID, placed under TMP_FOLDER\ModuleName\ with DATA_FILE_EXT. An
        /// absent file counts as ready.
        /// </summary>
        private bool DeviceDataFileIsReady()
        {
            string TransFileInfo = cMain.DeviceDesc.UniqueKey + "D" + cMain.Data.ID.ToString();
            TransFileInfo = cMain.CreateHashString(TransFileInfo);

            string FileName = cMain.TMP_FOLDER + cGroup.ActiveModule.ModuleName + @"\" + TransFileInfo + cConst.DATA_FILE_EXT;

            if (!File.Exists(FileName)) return true;

            FileStream fs = null;

            try
            {
                // FileStream(path, FileMode.Open) asks for read/write access. It throws when the
                // file is held by another handle without sharing, or on other I/O or permission
                // errors, and such a failure makes the method return false.
                fs = new FileStream(FileName, FileMode.Open);
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }

                return false;
            }

            // The stream is closed at once; the open serves only as a readiness test.
            fs.Close();
            fs.Dispose();
            fs = null;

            return true;
        }

        /// <summary>
        /// Routes any exception from the click to Common.ExceptionCommonProc, so it does not escape
        /// the event handler.
        /// </summary>
        private void ActionItem_Click(object sender, EventArgs e)
        {
            try
            {
                ActionItem_Click_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Runs an action from the action menu. The menu item's Tag holds the action number, and
        /// SectionID and PageID come from cMain. A click that arrives while LockActionItemClickFl
        /// is set returns at once. The finally block runs on every path, that one included: it
        /// pumps messages, then clears the flag and RequestType.
        /// </summary>
        private void ActionItem_Click_(object sender, EventArgs e)
        {
            try
            {
                if (LockActionItemClickFl)
                {
                    return;
                }
                else
                {
                    LockActionItemClickFl = true;
                }

                #region проверка файла данных прибора

                // While the device data file cannot be opened, the click is dropped without any
                // message.
                if (!DeviceDataFileIsReady()) return;

                #endregion

                // Acts only when no request is running; otherwise the click is ignored.
                if (cMain.RequestType == cConst.REQUEST_NONE_TYPE)
                {
                    this.Focus();

                    if (cMain.RGTN)
                    {
                        // A false result from ExecuteInterfaceAction is always reported as an
                        // access error. This includes unknown action numbers and a missing diagram
                        // control.
                        if (!ExecuteInterfaceAction(cMain.SectionID, cMain.PageID, int.Parse(((ToolStripMenuItem)sender).Tag.ToString())))
                        {
                            MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // While cMain.RGTN is false, no action runs; an error box is shown
                        // instead.
                        MessageBox.Show(cConst.RGTN_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            finally
            {
                // Pending window messages are handled while the lock flag is still set. Only after
                // that are the flag and the request type reset.
                Application.DoEvents();
                LockActionItemClickFl = false;
                cMain.RequestType = cConst.REQUEST_NONE_TYPE;
            }
        }

        /// <summary>
        /// Same wrapper as for menu items, but it also resets RequestType after an exception. It
        /// re-enables tvMain if the tree was left disabled.
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            try
            {
                ActionButton_Click_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
                cMain.RequestType = cConst.REQUEST_NONE_TYPE;
            }
            finally
            {
                if (!tvMain.Enabled)
                {
                    tvMain.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Toolbar twin of ActionItem_Click_, with the action number taken from the button's Tag.
        /// It has no lock flag and no data-file check; it only refuses while a request is running.
        /// </summary>
        private void ActionButton_Click_(object sender, EventArgs e)
        {
            if (cMain.RequestType != cConst.REQUEST_NONE_TYPE) return;

            this.Focus();

            if (cMain.RGTN)
            {
                if (!ExecuteInterfaceAction(cMain.SectionID, cMain.PageID, int.Parse(((ToolStripButton)sender).Tag.ToString())))
                {
                    MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show(cConst.RGTN_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Disables the tree and pumps messages before the selection changes. tvMain_AfterSelect
        /// re-enables the tree in its finally block, and the disabled look comes from
        /// tvMain_EnabledChanged.
        /// </summary>
        private void tvMain_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                tvMain.Enabled = false;
                Application.DoEvents();
                tvMain_BeforeSelect_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        private void tvMain_BeforeSelect_(object sender, TreeViewCancelEventArgs e)
        {
            // Saving on selection change can be switched off through
            // Execute_tvMain_BeforeSelect_ProcFl.
            if (!Execute_tvMain_BeforeSelect_ProcFl) return;

            // Mono selects by mouse before the tree takes the focus when a dialog closed last, so
            // the user's click or key counts as well.
            if ((((TreeView)sender).Focused || e.Action != TreeViewAction.Unknown) && (ActiveNode != null))
            {
                // The page of the node being left is saved before the new node's page replaces it.
                SavePageToFile(ActiveNode);
            }
        }

        /// <summary>
        /// Re-enables the tree and pumps messages whether or not handling succeeded, pairing with
        /// the disable in tvMain_BeforeSelect.
        /// </summary>
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                tvMain_AfterSelect_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
            finally
            {
                tvMain.Enabled = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Handles a new selection in either tvMain or tvFunction. For tvMain, it records the node
        /// just left in the back history, updates the navigation buttons and sets the path box.
        /// When FormLoaded is false, it fills the work area for the selected node according to the
        /// exchange mode and tree. Last, it shows the configuration toolstrip only on the
        /// base-configuration master node.
        /// </summary>
        private void tvMain_AfterSelect_(object sender, TreeViewEventArgs e)
        {
            TreeNode FindedNode = null;

            // A history entry is built on every call, but it is inserted only when the selection
            // really moved to another node.
            ToolStripMenuItem VisitedNode = new ToolStripMenuItem();

            // Эти процедуры теперь применяются только для основного TreeView
            if (sender == tvMain)
            {
                #region процедуры запоминания просмотренных после перехода разделов (Назад)

                // itmBack.Tag holds the previous selection's window handle as an int string, so it
                // must always parse as an int. A selection equal to it adds no history.
                if (((TreeView)sender).SelectedNode.Handle.ToInt32() != int.Parse(itmBack.Tag.ToString()))
                {
                    // If the previous node can no longer be found by its handle, the root stands
                    // in for it, so the entry shows the root's path.
                    FindedNode = cSetting.FindTreeNodeByHandle(int.Parse(itmBack.Tag.ToString()), ((TreeView)sender).Nodes[0]);

                    if (FindedNode == null)
                    {
                        FindedNode = ((TreeView)sender).Nodes[0];
                    }

                    VisitedNode.Tag = itmBack.Tag.ToString();
                    VisitedNode.Click += itmBack_Click_;
                    VisitedNode.Text = FindedNode.FullPath;

                    if (tsbBack.DropDownItems.Count > 0)
                    {
                        // An entry is not added when the newest entry already has the same handle,
                        // which keeps consecutive duplicates out of the list. Example: leaving
                        // node 1234 when the front entry is tagged "1234" adds nothing.
                        if (tsbBack.DropDownItems[0].Tag.ToString() != VisitedNode.Tag.ToString())
                            tsbBack.DropDownItems.Insert(0, VisitedNode);
                    }
                    else
                    {
                        tsbBack.DropDownItems.Insert(0, VisitedNode);
                    }

                    // Removing at index 10 until 10 entries remain keeps only the ten newest
                    // nodes.
                    while (tsbBack.DropDownItems.Count > 10)
                    {
                        tsbBack.DropDownItems.RemoveAt(10);
                    }
                }

                // The current node's handle becomes the "previous" node for the next selection.
                itmBack.Tag = ((TreeView)sender).SelectedNode.Handle.ToInt32().ToString();
                // Up is available everywhere except on the root node.
                tsbUp.Enabled = (((TreeView)sender).SelectedNode != ((TreeView)sender).Nodes[0]);
                tsbBack.Enabled = (tsbBack.DropDownItems.Count > 0);
                tsbForward.Enabled = (tsbForward.DropDownItems.Count > 0);
                itmUp.Enabled = (((TreeView)sender).SelectedNode != ((TreeView)sender).Nodes[0]);
                itmBack.Enabled = (tsbBack.DropDownItems.Count > 0);
                itmForward.Enabled = (tsbForward.DropDownItems.Count > 0);
                tbPath.Text = ((TreeView)sender).SelectedNode.FullPath;

                #endregion
            }

            if ((((TreeView)sender).SelectedNode != null) && (!FormLoaded))
            {
                // Эти процедуры теперь применяются только для основного TreeView
                if (sender == tvMain)
                {
                    // In device exchange mode the device work area is filled; in network mode the
                    // network area is filled and matching devices are bolded.
                    if (cGroup.ExchangeMode == cConst.DEVICE_EXCHANGE_MODE)
                    {
                        FillDeviceWorkArea(((TreeView)sender).SelectedNode, cConst.SECTION_PARAM_DATA);
                    }

                    if (cGroup.ExchangeMode == cConst.NETWORK_EXCHANGE_MODE)
                    {
                        FillNetworkWorkArea(((TreeView)sender).SelectedNode);
                        DrawSelectedDevice(tvMain);
                    }

                }

                if (sender == tvFunction)
                {
                    // For the function tree, the path box joins the main tree's path and the
                    // function node's path with PATH_DELIMETER. This requires a selection in
                    // tvMain.
                    tbPath.Text = tvMain.SelectedNode.FullPath + cConst.PATH_DELIMETER + ((TreeView)sender).SelectedNode.FullPath;

                    FillDeviceWorkArea(((TreeView)sender).SelectedNode, cConst.SECTION_PARAM_DATA);
                }

            }

            ((TreeView)sender).Focus();

            #region Обработка перемещения по узлам

            // The configuration toolstrip is shown only for a node whose ImageIndex equals
            // BASE_CONFIGURATION_MASTER_ID. The shortcuts are switched on or off with the same
            // visibility.
            if (((TreeView)sender).SelectedNode.ImageIndex == cConst.BASE_CONFIGURATION_MASTER_ID)
            {
                tsDDB_Configuration.Visible = true;

                TurnShortcutsForConfigMaster(tsDDB_Configuration.Visible);
            }
            else
            {
                tsDDB_Configuration.Visible = false;

                TurnShortcutsForConfigMaster(tsDDB_Configuration.Visible);
            }
            #endregion
        }

        /// <summary>
        /// Routes exceptions from mouse handling to Common.ExceptionCommonProc.
        /// </summary>
        private void tvMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                tvMain_MouseDown_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Handles clicks on both trees. A right-click on a tvFunction node shows that node's
        /// context menu, and in device mode also selects the node. In network mode, a right-click
        /// selects the node under the mouse and opens cmNetwork. In device mode, a left-click
        /// covers selections that raise no AfterSelect: re-clicking the node that is already
        /// selected, and a first click in a function tree that has no selection yet.
        /// </summary>
        private void tvMain_MouseDown_(object sender, MouseEventArgs e)
        {
            Point Pt = e.Location;
            TreeNode TvNode;

            #region всплывающее меню дополнительных разделов

            if ((e.Button == MouseButtons.Right) && (sender == tvFunction))
            {
                TvNode = ((TreeView)sender).GetNodeAt(e.Location);

                if (TvNode != null)
                {
                    Pt = ((TreeView)sender).PointToScreen(e.Location);

                    ShowTvFunctionsNodeContextMenu(Pt, TvNode);
                }
            }

            #endregion

            #region всплывающее (контекстное) меню прибора 

            if ((e.Button == MouseButtons.Right) && (sender == tvFunction) && (cGroup.ExchangeMode == cConst.DEVICE_EXCHANGE_MODE))
            {
                TvNode = ((TreeView)sender).GetNodeAt(e.Location);

                if (TvNode != null)
                {
                    ((TreeView)sender).SelectedNode = TvNode;
                }
            }

            #endregion

            #region всплывающие меню сети

            // A right-click selects the node before the menu opens, so the menu commands act on
            // that node.
            if ((e.Button == MouseButtons.Right) && (cGroup.ExchangeMode == cConst.NETWORK_EXCHANGE_MODE))
            {
                TvNode = ((TreeView)sender).GetNodeAt(e.Location);

                if (TvNode != null)
                {
                    ((TreeView)sender).SelectedNode = TvNode;

                    Pt = ((TreeView)sender).PointToScreen(e.Location);

                    // Only nodes with an ImageIndex below 10 get the network menu.
                    if (((TreeView)sender).SelectedNode.ImageIndex < 10)
                    {
                        cmNetwork.Show(Pt);
                    }
                }
            }

            #endregion

            #region многооконность верхнего дерева под управлением приборов

            else if ((e.Button == MouseButtons.Left) && (cGroup.ExchangeMode == cConst.DEVICE_EXCHANGE_MODE))
            {
                TvNode = ((TreeView)sender).GetNodeAt(e.Location);

                if (TvNode != null)
                {
                    // Selecting the node that is already selected raises no AfterSelect in a
                    // TreeView. A re-click on a device master or slave node is therefore refreshed
                    // here, and only while tvFunction is visible.
                    if ((((TreeView)sender).SelectedNode == TvNode) && tvFunction.Visible)
                    {
                        if (TvNode.ImageIndex == cConst.DEVICE_MASTER_ID || TvNode.ImageIndex == cConst.DEVICE_SLAVE_ID)
                        {
                            // The current page is saved before the device work area is refilled.
                            SavePageToFile(ActiveNode);

                            if (TvNode.TreeView == this.tvMain)
                            {
                                // Re-clicking the device in tvMain clears the function tree's
                                // selection. The main device area is refilled only when no device
                                // control is shown.
                                tvFunction.SelectedNode = null;

                                if (ctrlDevice == null)
                                {
                                    FillDeviceWorkArea(((TreeView)sender).SelectedNode, cConst.SECTION_PARAM_DATA);
                                    tbPath.Text = ((TreeView)sender).SelectedNode.FullPath;
                                }
                            }

                            // Re-clicking a node in tvFunction refills the area only while a
                            // device control exists.
                            if ((TvNode.TreeView == this.tvFunction) && (ctrlDevice != null))
                            {
                                FillDeviceWorkArea(((TreeView)sender).SelectedNode, cConst.SECTION_PARAM_DATA);
                                tbPath.Text = tvMain.SelectedNode.FullPath + cConst.PATH_DELIMETER + tvFunction.SelectedNode.FullPath;
                            }
                        }
                    }

                    // Handles the first click on a function tree that has no selection yet. The
                    // path box is built from both trees, so tvMain must have a selection.
                    if ((sender == tvFunction) && (tvFunction.SelectedNode == null))
                    {
                        ((TreeView)sender).SelectedNode = TvNode;
                        tbPath.Text = tvMain.SelectedNode.FullPath + cConst.PATH_DELIMETER + tvFunction.SelectedNode.FullPath;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Routes exceptions from check handling to Common.ExceptionCommonProc.
        /// </summary>
        private void tvMain_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                tvMain_AfterCheck_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Check boxes take effect only in network exchange mode. Checking an object-level node
        /// (ImageIndex at most OBJECT_NETWORK_ID) copies its state to its direct children. Each of
        /// those assignments raises AfterCheck again, so each device records its own state through
        /// cGroup.SetDeviceChecked. Example: checking an object with three devices runs this
        /// handler four times, and DrawSelectedDevice four times.
        /// </summary>
        private void tvMain_AfterCheck_(object sender, TreeViewEventArgs e)
        {
            if (cGroup.ExchangeMode != cConst.NETWORK_EXCHANGE_MODE) return;

            if (e.Node.ImageIndex <= cConst.OBJECT_NETWORK_ID)
            {
                for (int i = 0; i < e.Node.Nodes.Count; i++)
                {
                    e.Node.Nodes[i].Checked = e.Node.Checked;
                }
            }

            if (e.Node.ImageIndex > cConst.OBJECT_NETWORK_ID)
            {
                // The parent's Tag gives the object index and the node's own Tag gives the device
                // index, matching the indexing used in DrawSelectedDevice.
                cGroup.SetDeviceChecked(int.Parse(e.Node.Parent.Tag.ToString()), int.Parse(e.Node.Tag.ToString()), e.Node.Checked);
            }

            DrawSelectedDevice(tvMain);
        }

        private void tvMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                tvMain_KeyDown_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// In network mode, Enter opens properties: itmObjectProperty for a node whose ImageIndex
        /// equals OBJECT_NETWORK_ID, and itmDeviceProperty for nodes above it. Nodes below
        /// OBJECT_NETWORK_ID do nothing. A selected node is required.
        /// </summary>
        private void tvMain_KeyDown_(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (cGroup.ExchangeMode == cConst.NETWORK_EXCHANGE_MODE))
            {
                if (((TreeView)sender).SelectedNode.ImageIndex == cConst.OBJECT_NETWORK_ID)
                {
                    itmNetworkProperty_Click(this.itmObjectProperty, null);
                }

                if (((TreeView)sender).SelectedNode.ImageIndex > cConst.OBJECT_NETWORK_ID)
                {
                    itmNetworkProperty_Click(this.itmDeviceProperty, null);
                }
            }
        }

        private void tvMain_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                tvMain_EnabledChanged_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// The disabled tree gets a control-colored background, so it looks disabled while a
        /// selection is being handled.
        /// </summary>
        private void tvMain_EnabledChanged_(object sender, EventArgs e)
        {
            if (((TreeView)sender).Enabled)
            {
                ((TreeView)sender).BackColor = SystemColors.Window;
            }
            else
            {
                ((TreeView)sender).BackColor = SystemColors.Control;
            }
        }

        private void tvMain_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Routes exceptions from itmOpen_Click_ to Common.ExceptionCommonProc.
        /// </summary>
        private void itmOpen_Click(object sender, EventArgs e)
        {
            try
            {
                itmOpen_Click_(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }
    }
}
