/*
 * Fills the main window's work area from the network tree and the device function tree.
 * FillNetworkWorkArea handles a node chosen in tvMain: list levels (image 0 or 1) become rows in
 * lvDevice, while a device node switches the active module and shows its version tree or a session
 * page. FillPageWorkArea creates the user control for the current cMain.SectionID on first fill
 * and refills it afterwards, and ClearPageWorkArea disposes all of them so they are built again.
 * FillActionItemList and FillActionButtonList build the menu and toolbar actions for the same
 * section. The methods share cGroup.ActiveModule indices, cMain.SectionID and PageID, and the
 * "Free"/"Load" busy flag in tvMain.Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Fills the work area for a node selected in the network tree. Nodes with ImageIndex 0 or
        /// 1 are list levels whose children become lvDevice rows; any other index is a device,
        /// whose parent Tag holds the object index and own Tag holds the device index. The method
        /// does nothing unless tvMain.Tag reads "Free", sets "Load" while working and writes "Free"
        /// back before returning.
        /// </summary>
        public void FillNetworkWorkArea(TreeNode ParentNode)
        {
            // i counts rows; f is first a module index and later reused as the sub-item counter.
            int i, f;
            // iMod is an index into cGroup.Network.Objects, iVer a device index within that
            // object, and iVersion an index into the Device array of module f; -1 means not found.
            int iMod = -1;
            int iVer = -1;
            int iVersion = -1;
            string DevModel;
            ListViewItem NodeItem = null;

            // tvMain.Tag must already hold a value, because ToString is called on it before
            // anything else.
            if (ParentNode == null || tvMain.Tag.ToString() != "Free") return;
            //
            Cursor.Current = Cursors.WaitCursor;
            // Any call that arrives while this stays "Load" returns at the check above.
            tvMain.Tag = "Load";
            //
            if (!FormLoaded)
            {
                // Only before the form has finished loading is the splitter placed, using the
                // stored function-panel height for the current exchange mode.
                if (cGroup.ExchangeMode == 0)
                {
                    // A stored height that does not fit is halved against the tree: Height 400
                    // with DevFunctionHeight 500 gives 200, and the splitter lands at 400 - 200 =
                    // 200.
                    if (DevFunctionHeight >= scTree.Height) DevFunctionHeight = scTree.Height / 2;
                    scTree.SplitterDistance = scTree.Height - DevFunctionHeight;
                }
                else
                {
                    if (NetFunctionHeight >= scTree.Height) NetFunctionHeight = scTree.Height / 2;
                    scTree.SplitterDistance = scTree.Height - NetFunctionHeight;
                }
            }
            //
            ActiveNode = ParentNode;
            //
            while (lvDevice.Columns.Count > 2) lvDevice.Columns.RemoveAt(lvDevice.Columns.Count - 1);
            //
            lvDevice.Columns[0].Text = cConst.CAPTION_NO_NAME;
            // Extra columns were stripped just above, so every fill starts from the same two
            // captioned columns whatever the previous view added.
            lvDevice.Columns[1].Text = cConst.DESC_CAP;
            //
            if (ParentNode.ImageIndex <= 1)
            {
                // List levels: 0 lists network objects, 1 lists the devices of one object. Before
                // listing, the current device's parameters are saved, its library is freed and the
                // parameters are cleared, in that order.
                HelpTopicID = cConst.TOPIC_MAIN_NETWORK;
                //
                tvFunction.Visible = false;
                lvReport.Visible = true;
                scDevice.Panel2Collapsed = true;
                //
                cMain.SaveDeviceParameters();
                cMain.FreeDeviceDll();
                cMain.ClearDeviceParameters();
                //
                tsbView.Enabled = true;
                itmSeparator3.Visible = true;
                itmTileIcon.Visible = true;
                itmLargeIcon.Visible = true;
                itmSmallIcon.Visible = true;
                itmList.Visible = true;
                itmReport.Visible = true;
                //
                scDevice.Visible = false;
                int iSize;
                // iSize is the width of the large images in use now, so the tile width can swap
                // that width for imgTree32's. When imgTree32 is already assigned, iSize equals its
                // width and the tile width stays the same.
                if (lvDevice.LargeImageList == imgDeviceTypes) iSize = imgDeviceTypes.ImageSize.Width - 60; else iSize = imgTree32.ImageSize.Width;
                lvDevice.LargeImageList = imgTree32;
                try 
                {
                    // Device lists get 50 extra pixels of tile height and object lists 20; a
                    // failure while setting TileSize is swallowed so the list is still filled.
                    if (ActiveNode.ImageIndex == 1) lvDevice.TileSize = new Size(lvDevice.TileSize.Width - iSize + imgTree32.ImageSize.Width, imgTree32.ImageSize.Height + 50);
                    else lvDevice.TileSize = new Size(lvDevice.TileSize.Width - iSize + imgTree32.ImageSize.Width, imgTree32.ImageSize.Height + 20);
                }
                catch
                {                
                }
                //
                if (ActiveNode.ImageIndex == 0)
                {
                    lvDevice.Columns[0].Text = cConst.NETWORK_OBJECT_NAME_CAP;
                    // Removing column 1 from the collection makes the added columns
                    // follow column 0 directly. That is why the address column is index 1 for
                    // objects and index 2 for devices.
                    lvDevice.Columns.RemoveAt(1);
                    lvDevice.Columns.Add(cConst.ADDRESS_CAP);
                    lvDevice.Columns.Add(cConst.IDENTIFIER_CAP);
                    lvDevice.Columns[1].TextAlign = HorizontalAlignment.Right;
                }
                if (ActiveNode.ImageIndex == 1)
                {
                    lvDevice.Columns[0].Text = cConst.NETWORK_DEVICE_NAME_CAP;
                    lvDevice.Columns.RemoveAt(1);
                    // These columns follow the name column in the same order, type, address,
                    // identifier, serial, as the sub-items added to each device row below.
                    lvDevice.Columns.Add(cConst.DEVICE_TYPE_CAP);
                    lvDevice.Columns.Add(cConst.ADDRESS_CAP);
                    lvDevice.Columns.Add(cConst.IDENTIFIER_CAP);
                    lvDevice.Columns.Add(cConst.NETWORK_DEVICE_SERIAL_CAP);
                    lvDevice.Columns[2].TextAlign = HorizontalAlignment.Right;
                }
                // The list is hidden while rows are added and shown again after the loop, so it is
                // not redrawn for every row.
                lvDevice.Visible = false;
                lvDevice.Items.Clear();
                // Each child tree node becomes one row that copies the node's text and icon.
                for (i = 0; i < ActiveNode.Nodes.Count; i++)
                {
                    NodeItem = new ListViewItem();
                    NodeItem.Text = ActiveNode.Nodes[i].Text;
                    NodeItem.ImageIndex = ActiveNode.Nodes[i].ImageIndex;
                    if (ActiveNode.ImageIndex == 0)
                    {
                        // In an object list the child's own Tag is the object index; int.Parse
                        // throws if that Tag is not a number.
                        iMod = int.Parse(ActiveNode.Nodes[i].Tag.ToString());
                        // DeviceView 0 puts caption, colon and value in each sub-item; other views
                        // show bare values under the column headers.
                        if (DeviceView == 0)
                        {
                            NodeItem.SubItems.Add(cConst.ADDRESS_CAP + ": " + cGroup.Network.Objects[iMod].Address.ToString());
                            NodeItem.SubItems.Add(cConst.IDENTIFIER_CAP + ": " + cGroup.Network.Objects[iMod].Identifier);
                        }
                        else
                        {
                            NodeItem.SubItems.Add(cGroup.Network.Objects[iMod].Address.ToString());
                            NodeItem.SubItems.Add(cGroup.Network.Objects[iMod].Identifier);
                        }
                        // The tooltip always carries the captions, and for objects it also shows
                        // the computer address, which has no column.
                        NodeItem.ToolTipText = cConst.ADDRESS_CAP + ": " + cGroup.Network.Objects[iMod].Address.ToString() + "\r\n" +
                                               cConst.IDENTIFIER_CAP + ": " + cGroup.Network.Objects[iMod].Identifier + "\n\r" +
                                               cConst.NETWORK_COMP_ADDRESS_CAP + ": " + cGroup.Network.Objects[iMod].ComputerAddress.ToString();
                    }

                    if (ActiveNode.ImageIndex == 1)
                    {
                        // In a device list the listed node's Tag is the object index and each
                        // child's Tag the device index.
                        iMod = int.Parse(ActiveNode.Tag.ToString());
                        iVer = int.Parse(ActiveNode.Nodes[i].Tag.ToString());
                        //
                        f = cGroup.GetDeviceModuleIdx(iMod, iVer);
                        if (f >= 0) iVersion = cGroup.GetDeviceVersionIdx(f, iMod, iVer);
                        else iVersion = -1;
                        //
                        if (f >= 0 && iVersion >= 0) DevModel = cSetting.DeviceDllList[f].Device[iVersion].Caption;
                        else DevModel = "---------------";
                        //
                        if (DeviceView == 0)
                        {
                            NodeItem.SubItems.Add(cConst.TYPE_CAP + ": " + DevModel);
                            NodeItem.SubItems.Add(cConst.ADDRESS_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].Address.ToString());
                            NodeItem.SubItems.Add(cConst.IDENTIFIER_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].Identifier);
                            NodeItem.SubItems.Add(cConst.NETWORK_DEVICE_SERIAL_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].SerialNumber);
                        }
                        else
                        {
                            NodeItem.SubItems.Add(DevModel);
                            NodeItem.SubItems.Add(cGroup.Network.Objects[iMod].Devices[iVer].Address.ToString());
                            NodeItem.SubItems.Add(cGroup.Network.Objects[iMod].Devices[iVer].Identifier);
                            NodeItem.SubItems.Add(cGroup.Network.Objects[iMod].Devices[iVer].SerialNumber);
                        }
                        NodeItem.ToolTipText = cConst.TYPE_CAP + ": " + DevModel + "\r\n" +
                                               cConst.ADDRESS_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].Address.ToString() + "\r\n" +
                                               cConst.IDENTIFIER_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].Identifier + "\r\n" +
                                               cConst.NETWORK_DEVICE_SERIAL_CAP + ": " + cGroup.Network.Objects[iMod].Devices[iVer].SerialNumber;
                    }
                    // The count starts at 1 so only the sub-items are greyed and the item text
                    // keeps its normal colour.
                    for (f = 1; f < NodeItem.SubItems.Count; f++) 
                        NodeItem.SubItems[f].ForeColor = SystemColors.GrayText;
                    lvDevice.Items.Add(NodeItem);
                }
                lvDevice.Visible = true;
                itmAction.Visible = false;
                itmSeparator.Visible = false;
                pnlWorkArea.Visible = false;
                pnlAudit.Visible = false;
                scDevice.Visible = true;
                // SectionID -1 tells FillActionItemList and FillActionButtonList, which act only
                // for sections 0 to 9, that no device page is active.
                cMain.SectionID = -1;
                cMain.PageID = -1;
                // ResizeColumns fits all columns only in DeviceView 4; in other views only the
                // first column is sized.
                ResizeColumns(lvDevice);
                // The status bar shows the row count, labelled as objects for level 0 and as
                // devices otherwise.
                if (ActiveNode.ImageIndex == 0) tsStatusLabel.Text = cConst.NETWORK_OBJECT_CAP + ": " + lvDevice.Items.Count.ToString();
                else tsStatusLabel.Text = cConst.DEVICE_CAP + ": " + lvDevice.Items.Count.ToString();
                //
            }
            else
            {
                // For a device node the parent's Tag is the object index and the node's own Tag
                // the device index.
                iMod = int.Parse(ActiveNode.Parent.Tag.ToString());
                iVer = int.Parse(ActiveNode.Tag.ToString());
                // A negative module index means no device library matches this device, and the
                // selection is sent back to the parent node.
                f = cGroup.GetDeviceModuleIdx(iMod, iVer);
                if (f >= 0) 
                {
                    iVersion = cGroup.GetDeviceVersionIdx(f, iMod, iVer);
                    // The device is switched only when the module or version differs from the
                    // active one; ChangeActiveDevice gets the new module index and the old one.
                    if (cGroup.ActiveModule.ModuleIdx != f || cGroup.ActiveModule.VersionIdx != iVersion)
                    {
                        if (cMain.ChangeActiveDevice(f, cGroup.ActiveModule.ModuleIdx)) 
                        {
                            // The active indices are written only after a successful switch, so
                            // FillActiveVersionTree reads the new object and device.
                            cGroup.ActiveModule.ObjectIndex = iMod;
                            cGroup.ActiveModule.DeviceIndex = iVer;
                            cGroup.ActiveModule.VersionIdx = iVersion;
                            FillActiveVersionTree(cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption);
                        }
                        else
                        {
                            // The busy flag is released before the selection moves, so a later
                            // call for the parent node passes the check at the top.
                            tvMain.Tag = "Free";
                            tvMain.SelectedNode = ParentNode.Parent;
                            return;
                        }
                    }
                    else
                    {
                        // Same module and version: only the object and device indices change, and
                        // the open page is refilled for the selected function node or the root
                        // node is selected.
                        cGroup.ActiveModule.ObjectIndex = iMod;
                        cGroup.ActiveModule.DeviceIndex = iVer;
                        SetBookmarkTreeRootNodeCaption();
                        if (cGroup.ActiveModule.VersionIdx >= 0)
                        {
                            if (tvFunction.SelectedNode != null) FillDeviceWorkArea(tvFunction.SelectedNode, 1);
                            else tvFunction.SelectedNode = tvFunction.Nodes[0];
                        }
                    }
                    // The function tree is shown only when a version index is known.
                    tvFunction.Visible = cGroup.ActiveModule.VersionIdx >= 0;
                    //
                    if (cGroup.ActiveModule.VersionIdx < 0)
                    {
                        // With no known version the work area falls back to the session page:
                        // controls are disposed, section 0 is selected, and the session's name,
                        // password and timeout come from the device record.
                        ClearPageWorkArea();
                        cMain.SectionID = 0;
                        cMain.PageID = -1;
                        cMain.SessionParam.UserName = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserName;
                        cMain.SessionParam.UserPass = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserPass;
                        cMain.SessionParam.TimeOut = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SessionTimeOut;
                        // 
                        FillActionItemList(itmAction);
                        // The action menu and toolbar are built after SectionID is set to 0, since
                        // both read it.
                        FillActionButtonList(tsAction);
                        // 
                        itmAction.Visible = true;
                        itmSeparator.Visible = true;
                        tsAction.Visible = true;
                        // 
                        scDevice.Visible = false;
                        pnlAudit.Visible = false;
                        pnlWorkArea.Visible = true;
                        pnlWorkArea.Visible = false;
                        // ClearPageWorkArea has just disposed any earlier session control, so a
                        // new one is created here and filled with FillType 1.
                        ctrlSession = new ucSession();
                        ctrlSession.Dock = DockStyle.Fill;
                        ctrlSession.Parent = pnlWorkArea;
                        ctrlSession.FillFields(1);
                        ctrlSession.Show();
                        tsAction.SendToBack();
                        pnlWorkArea.Visible = true;
                        // With no version ID known, "0" stands in that part of the topic, so
                        // SectionID 0 and PageID -1 give a topic ending in "_0_", the section
                        // caption, "_0_", the page caption and "_-1".
                        HelpTopicID = cConst.TOPIC_DEVICE + "_" + cGroup.ActiveModule.ModuleName + "_0_" + cConst.TOPIC_DEVICE_SECTION + "_" + cMain.SectionID.ToString() + "_" + cConst.TOPIC_DEVICE_PAGE + "_" + cMain.PageID.ToString();
                    }
                    // 
                    lvReport.Visible = false;
                }
                else
                {
                    // A device without a module leaves no active version; the busy flag is
                    // released and the parent node is selected.
                    iVersion = -1;
                    tvMain.Tag = "Free";
                    tvMain.SelectedNode = ParentNode.Parent;
                    return;
                }
                //
            }
            // Normal end of both branches: busy flag released and the wait cursor cleared.
            tvMain.Tag = "Free";
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the page for cMain.SectionID in pnlWorkArea. With FillType 1 a missing section
        /// control is created before filling; with other values only an existing control is
        /// refilled. The form's controls, except the progress control, are disabled during the
        /// fill.
        /// </summary>
        private void FillPageWorkArea(byte FillType)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Section 8 builds its help topic without a version ID; other sections include it only
            // when both indices are in range, and otherwise keep the previous HelpTopicID.
            if (cMain.SectionID != 8)
            {
                if (cGroup.ActiveModule.ModuleIdx >= 0 && cGroup.ActiveModule.ModuleIdx < cSetting.DeviceDllList.Length && cGroup.ActiveModule.VersionIdx >= 0 && cGroup.ActiveModule.VersionIdx < cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device.Length)
                    HelpTopicID = cConst.TOPIC_DEVICE + "_" + cGroup.ActiveModule.ModuleName + "_" + cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].ID.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + cMain.SectionID.ToString() + "_" + cConst.TOPIC_DEVICE_PAGE + "_" + cMain.PageID.ToString();
            }
            else HelpTopicID = cConst.TOPIC_DEVICE + "_" + cGroup.ActiveModule.ModuleName + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + cMain.SectionID.ToString() + "_" + cConst.TOPIC_DEVICE_PAGE + "_" + cMain.PageID.ToString();
            //
            for (int i = 0; i < Controls.Count; i++) 
                if (Controls[i] != cMain.GetProgressControl()) 
                    Controls[i].Enabled = false;
            //
            if (cMain.SectionID >= 0 && cMain.SectionID < 10)
            {
                // Sections 0 to 8 have a control; SectionID 9 passes the range check but matches
                // no case, so nothing is created or filled.
                switch (cMain.SectionID)
                {
                    case 0:
                        if (FillType == 1 && ctrlSession == null)
                        {
                            ctrlSession = new ucSession();
                            ctrlSession.Dock = DockStyle.Fill;
                            ctrlSession.Parent = pnlWorkArea;
                            ctrlSession.Show();
                        }
                        if (ctrlSession != null) ctrlSession.FillFields(FillType);
                        break;
                    case 1:
                        if (FillType == 1 && ctrlDateTime == null)
                        {
                            ctrlDateTime = new ucDateTime();
                            ctrlDateTime.Dock = DockStyle.Fill;
                            ctrlDateTime.Parent = pnlWorkArea;
                            ctrlDateTime.Show();
                        }
                        if (ctrlDateTime != null) ctrlDateTime.FillFields(FillType);
                        break;
                    case 2:
                        if (FillType == 1 && ctrlInformation == null)
                        {
                            ctrlInformation = new ucInformation();
                            ctrlInformation.Dock = DockStyle.Fill;
                            ctrlInformation.Parent = pnlWorkArea;
                            ctrlInformation.Show();
                        }
                        if (ctrlInformation != null) ctrlInformation.FillFields(FillType);
                        break;
                    case 3:
                        if (FillType == 1 && ctrlCommand == null)
                        {
                            ctrlCommand = new ucCommand();
                            ctrlCommand.Dock = DockStyle.Fill;
                            ctrlCommand.Parent = pnlWorkArea;
                            ctrlCommand.Show();
                        }
                        if (ctrlCommand != null) ctrlCommand.FillFields(FillType);
                        break;
                    case 4:
                        if (FillType == 1 && ctrlConfiguration == null)
                        {
                            ctrlConfiguration = new ucConfiguration();
                            ctrlConfiguration.Dock = DockStyle.Fill;
                            ctrlConfiguration.Parent = pnlWorkArea;
                            ctrlConfiguration.Show();
                        }
                        // The configuration page also receives the action toolbar.
                        if (ctrlConfiguration != null) ctrlConfiguration.FillFields(FillType, tsAction);
                        break;
                    case 5:
                        if (FillType == 1) 
                        {
                            // The diagram is used only for PageID 10001 with exactly one state
                            // group whose ValueCaptionID array has 28 entries; any other state
                            // page uses ucState.
                            bool ShowDiagram = cMain.PageID == 10001 && cMain.State.Group.Length == 1 && cMain.State.Group[0].ValueCaptionID.Length == 28;
                            if (ShowDiagram)
                            {
                                if (ctrlDiagramm == null)
                                {
                                    ctrlDiagramm = new ucDiagramm();
                                    ctrlDiagramm.Dock = DockStyle.Fill;
                                    ctrlDiagramm.Parent = pnlWorkArea;
                                    ctrlDiagramm.Show();
                                }
                            }
                            else if (ctrlState == null)
                            {
                                ctrlState = new ucState();
                                ctrlState.Dock = DockStyle.Fill;
                                ctrlState.Parent = pnlWorkArea;
                                ctrlState.Show();
                            }
                        }
                        // Either state control is refilled whenever it exists, whichever branch
                        // created it.
                        if (ctrlState != null) ctrlState.FillFields(FillType);
                        if (ctrlDiagramm != null) ctrlDiagramm.FillFields();
                        break;
                    case 6:
                        if (FillType == 1 && ctrlData == null)
                        {
                            ctrlData = new ucData();
                            ctrlData.Dock = DockStyle.Fill;
                            ctrlData.Parent = pnlWorkArea;
                            ctrlData.Show();
                        }
                        if (ctrlData != null) ctrlData.FillFields(FillType);
                        break;
                    case 7:
                        if (FillType == 1 && ctrlJournal == null)
                        {
                            ctrlJournal = new ucJournal();
                            ctrlJournal.Dock = DockStyle.Fill;
                            ctrlJournal.Parent = pnlWorkArea;
                            ctrlJournal.Show();
                        }
                        if (ctrlJournal != null) ctrlJournal.FillFields(FillType);
                        break;
                    case 8:
                        if (FillType == 1 && ctrlDevice == null) 
                        {
                            ctrlDevice = new ucDevice();
                            ctrlDevice.Dock = DockStyle.Fill;
                            ctrlDevice.Parent = pnlWorkArea;
                            // These delegates let ucDevice call back into this form to rebuild the
                            // version tree or select the active version.
                            ctrlDevice.FillVersionTree = new ucDevice.fFillVersionTree(this.FillActiveVersionTree);
                            ctrlDevice.SelectActiveVersion = new ucDevice.fSelectActiveVersion(this.SelectActiveVersion);
                            ctrlDevice.Show();
                        }
                        // The device page is filled from the active object and device indices
                        // instead of FillType.
                        if (ctrlDevice != null) ctrlDevice.FillFields(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex);
                        break;
                }
            }
            tsAction.Visible = true;
            tsAction.SendToBack();
            // While ExcelOp.ExportDeviceBookmarkTreeFl is set, the controls disabled above stay
            // disabled.
            if (!ExcelOp.ExportDeviceBookmarkTreeFl) for (int i = 0; i < Controls.Count; i++) Controls[i].Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds tvFunction for the active module and version. With both indices valid, the tree
        /// is refilled only in exchange mode 1, or when the root caption differs from
        /// cSetting.GetRootNodeCaption, or when the root Tag is missing, of another type or holds
        /// other indices. Otherwise the tree is left as it is.
        /// </summary>
        private void FillActiveVersionTree(string deviceName = "")
        {
            if (cGroup.ActiveModule.ModuleIdx >= 0 && cGroup.ActiveModule.ModuleIdx < cSetting.DeviceDllList.Length)
            {
                if (cGroup.ActiveModule.VersionIdx >= 0 && cGroup.ActiveModule.VersionIdx < cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device.Length)
                {
                    cSetting.DeviceTreeMainNodeTag RootTag = null;
                    try 
                    {
                        // A root Tag of another type throws on the cast and is turned into null,
                        // which forces a rebuild below.
                        RootTag = (cSetting.DeviceTreeMainNodeTag)tvFunction.Nodes[0].Tag;
                    }
                    catch (Exception)
                    {
                        RootTag = null;
                    }
                    if (cGroup.ExchangeMode == 1 || tvFunction.Nodes[0].Text != cSetting.GetRootNodeCaption(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, deviceName) || RootTag == null || RootTag.ModuleIndex != cGroup.ActiveModule.ModuleIdx || RootTag.VersionIndex != cGroup.ActiveModule.VersionIdx)
                    {
                        // The task list is refilled for the same module and version before the
                        // tree itself.
                        ctrlTask.FillTaskList(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, true, true);
                        cSetting.FillVersionTree(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, tvFunction.Nodes[0], cGroup.ExchangeMode == 1, deviceName);
                        // In exchange mode 1 the root node is selected, or, if it is already
                        // selected, its page is filled directly.
                        if (cGroup.ExchangeMode == 1)
                        {
                            if (tvFunction.SelectedNode != tvFunction.Nodes[0]) tvFunction.SelectedNode = tvFunction.Nodes[0];
                            else FillDeviceWorkArea(tvFunction.SelectedNode, 1);
                        }
                        tvFunction.Nodes[0].Expand();
                    }
                    tvFunction.Visible = true;
                    lvReport.Visible = false;
                }
                else
                {
                    // Valid module but invalid version: the tree is still filled with these
                    // indices but hidden, together with the report list.
                    cSetting.FillVersionTree(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, tvFunction.Nodes[0], cGroup.ExchangeMode == 1, deviceName);
                    tvFunction.Visible = false;
                    lvReport.Visible = false;
                }
            }
            else
            {
                // Invalid module: the tree is hidden and the report list shown in its place.
                cSetting.FillVersionTree(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, tvFunction.Nodes[0], cGroup.ExchangeMode == 1, deviceName);
                tvFunction.Visible = false;
                lvReport.Visible = true;
            }
        }

        /// <summary>
        /// Called from ucDevice through its delegate. Acts only when both active indices are in
        /// range and the function tree is visible: it selects the root node or refills its page if
        /// already selected, then focuses the tree.
        /// </summary>
        private void SelectActiveVersion()
        {
            if (cGroup.ActiveModule.ModuleIdx >= 0 && cGroup.ActiveModule.ModuleIdx < cSetting.DeviceDllList.Length && cGroup.ActiveModule.VersionIdx >= 0 && cGroup.ActiveModule.VersionIdx < cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device.Length && tvFunction.Visible)
            {
                if (tvFunction.SelectedNode != tvFunction.Nodes[0]) tvFunction.SelectedNode = tvFunction.Nodes[0];
                else FillDeviceWorkArea(tvFunction.SelectedNode, 1);
                tvFunction.Focus();
            }
        }

        /// <summary>
        /// Saves the data of the page whose node is passed, chosen by the node's image index, then
        /// reinitialises that page's structure. Image 13 only reinitialises; 14 and 26 save only
        /// the device-wide file; the other listed images save the page and then the device file
        /// keyed by DeviceDesc.UniqueKey. Other images, a null node or DeviceParamShow false do
        /// nothing.
        /// </summary>
        public void SavePageToFile(TreeNode SaveNode)
        {
            if (DeviceParamShow && SaveNode != null)
            {
                switch (SaveNode.ImageIndex)
                {
                    case 13:
                        cMain.SessionStructInit();
                        break;
                    case 14:
                        cMain.SaveDateTimeToFile(cMain.DeviceDesc.UniqueKey);
                        cMain.DateTimeStructInit();
                        break;
                    case 15:
                        cMain.SaveInfoPageToFile();
                        cMain.SaveInfoToFile(cMain.DeviceDesc.UniqueKey);
                        cMain.InfoStructInit();
                        break;
                    case 26:
                        cMain.SaveCommandToFile(cMain.DeviceDesc.UniqueKey);
                        cMain.CommandStructInit();
                        break;
                    case 27:
                        cMain.SaveConfigPageToFile(cMain.Config.ID);
                        cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);
                        cMain.ConfigStructInit();
                        break;
                    case 28:
                        cMain.SaveStatePageToFile(cMain.State.ID);
                        cMain.SaveStateToFile(0, cMain.DeviceDesc.UniqueKey);
                        cMain.StateStructInit();
                        break;
                    case 29:
                        cMain.SaveDataPageToFile(cMain.Data.ID);
                        cMain.SaveDataToFile(0, cMain.DeviceDesc.UniqueKey);
                        cMain.DataStructInit();
                        break;
                    case 30:
                        cMain.SaveJournalPageToFile(cMain.Journal.ID);
                        cMain.SaveJournalToFile(cMain.DeviceDesc.UniqueKey);
                        cMain.JournalStructInit();
                        break;
                }
            }
        }

        /// <summary>
        /// Empties the action menu and toolbar and disposes every page control. Each field is set
        /// back to null, so FillPageWorkArea creates a fresh control on its next FillType 1 call.
        /// </summary>
        private void ClearPageWorkArea()
        {
            //
            itmAction.DropDownItems.Clear();
            tsAction.Items.Clear();
            //
            if (ctrlDevice != null) { ctrlDevice.Dispose(); ctrlDevice = null; }
            if (ctrlSession != null) { ctrlSession.Dispose(); ctrlSession = null; }
            if (ctrlDateTime != null) { ctrlDateTime.Dispose(); ctrlDateTime = null; }
            if (ctrlInformation != null) { ctrlInformation.Dispose(); ctrlInformation = null; }
            if (ctrlCommand != null) { ctrlCommand.Dispose(); ctrlCommand = null; }
            if (ctrlConfiguration != null) { ctrlConfiguration.Dispose(); ctrlConfiguration = null; }
            if (ctrlState != null) { ctrlState.Dispose(); ctrlState = null; }
            if (ctrlData != null) { ctrlData.Dispose(); ctrlData = null; }
            if (ctrlJournal != null) { ctrlJournal.Dispose(); ctrlJournal = null; }
            if (ctrlDiagramm != null) { ctrlDiagramm.Dispose(); ctrlDiagramm = null; }
        }

        /// <summary>
        /// Sizes list columns to their text. In DeviceView 4 each column takes the widest of its
        /// header and cell texts; otherwise only the first column is sized, from the header and
        /// item texts. SmallImageList must be set, because its width is added to the first column.
        /// </summary>
        private void ResizeColumns(ListView listView)
        {
            int i, j;
            double MaxWidth, CurWidth;
            Graphics graphics = Graphics.FromHwnd(this.Handle);
            if (DeviceView == 4)
            {
                //
                listView.FullRowSelect = true;
                //
                for (i = 0; i < listView.Columns.Count; i++)
                {
                    MaxWidth = 0;
                    if (listView.Columns[i].Text != "") 
                        MaxWidth = graphics.MeasureString(listView.Columns[i].Text, listView.Font).Width;
                    for (j = 0; j < listView.Items.Count; j++)
                    {
                        CurWidth = 0;
                        // Rows with fewer sub-items than the column count add nothing to that
                        // column's width.
                        if (listView.Items[j].SubItems.Count > i)
                            if (listView.Items[j].SubItems[i].Text != "") CurWidth = graphics.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                        if (CurWidth > MaxWidth) MaxWidth = CurWidth;
                    }
                    if (i == 0)
                    {
                        // The first column adds the small image width plus 10 and any state image
                        // width; the others add 15. Widest text 73.5 with 16-pixel images gives
                        // 99.5, stored as 99.
                        MaxWidth = MaxWidth + (listView.SmallImageList.ImageSize.Width + 10);
                        if (listView.StateImageList != null) MaxWidth += listView.StateImageList.ImageSize.Width;
                    }
                    else MaxWidth += 15;
                    listView.Columns[i].Width = (int)MaxWidth;
                }
            }
            else
            {
                // Outside DeviceView 4, only column 0 is measured, from item texts alone.
                listView.FullRowSelect = false;
                MaxWidth = 0;
                if (listView.Columns[0].Text != "") 
                    MaxWidth = graphics.MeasureString(listView.Columns[0].Text, listView.Font).Width;
                for (i = 0; i < listView.Items.Count; i++)
                {
                    CurWidth = 0;
                    if (listView.Items[i].Text != "") CurWidth = graphics.MeasureString(listView.Items[i].Text, listView.Font).Width;
                    if (CurWidth > MaxWidth) MaxWidth = CurWidth;
                }
                //
                MaxWidth = MaxWidth + (listView.SmallImageList.ImageSize.Width + 10);
                if (listView.StateImageList != null) MaxWidth += listView.StateImageList.ImageSize.Width;
                listView.Columns[0].Width = (int)MaxWidth;
            }
        }

        /// <summary>
        /// Builds the same language list twice, once for the menu and once for the toolbar
        /// drop-down, with a separate item for each because a ToolStrip item can belong to only one
        /// collection. Tag holds the language ID as text, and the current language is checked.
        /// </summary>
        private void FillLanguageItemList()
        {
            ToolStripMenuItem MenuItem;
            itmLanguage.DropDownItems.Clear();
            tsbLanguage.DropDown.Items.Clear();
            for (int i = 0; i < cLanguage.LanguageList.Length; i++)
            {
                MenuItem = new ToolStripMenuItem();
                MenuItem.Text = cLanguage.LanguageList[i].Description;
                MenuItem.ToolTipText = MenuItem.Text;
                MenuItem.Tag = cLanguage.LanguageList[i].ID.ToString();
                MenuItem.Click += itmLanguage_Click;
                MenuItem.Checked = cLanguage.LanguageID == cLanguage.LanguageList[i].ID;
                itmLanguage.DropDownItems.Add(MenuItem);
                //
                MenuItem = new ToolStripMenuItem();
                MenuItem.Text = cLanguage.LanguageList[i].Description;
                MenuItem.ToolTipText = MenuItem.Text;
                MenuItem.Tag = cLanguage.LanguageList[i].ID.ToString();
                MenuItem.Click += itmLanguage_Click;
                MenuItem.Checked = cLanguage.LanguageID == cLanguage.LanguageList[i].ID;
                tsbLanguage.DropDown.Items.Add(MenuItem);
            }
        }

        /// <summary>
        /// Fills the action menu for cMain.SectionID; for sections outside 0 to 9 it is left empty.
        /// Each permitted action becomes an item whose Tag is its index as text, read by
        /// ActionItem_Click.
        /// </summary>
        private void FillActionItemList(ToolStripMenuItem ParentItem)
        {
            ToolStripMenuItem MenuItem;
            ToolStripSeparator MenuSeparator;
            //
            ParentItem.DropDownItems.Clear();
            if (cMain.SectionID < 0 || cMain.SectionID >= 10) return;
            for (int i = 0; i < cConst.ActionCount[cMain.SectionID]; i++)
            {
                if (CheckActionAccess(cMain.SectionID, cMain.PageID, i))
                {
                    MenuItem = new ToolStripMenuItem();
                    MenuItem.Text = cConst.ACTION_DESC[cMain.SectionID, i];
                    MenuItem.ToolTipText = MenuItem.Text;
                    MenuItem.Image = imgActions.Images[cConst.ActionImages[cMain.SectionID, i]];
                    MenuItem.Tag = i.ToString();
                    MenuItem.Click += ActionItem_Click;
                    MenuItem.ShowShortcutKeys = true;
                    MenuItem.ShortcutKeys = cConst.ActionShortcutKeys[cMain.SectionID, i];
                    ParentItem.DropDownItems.Add(MenuItem);
                    // A separator follows each added item unless its index is the last action;
                    // with three permitted actions the order is item, separator, item, separator,
                    // item.
                    if (i < cConst.ActionCount[cMain.SectionID] - 1) 
                    {
                        MenuSeparator = new ToolStripSeparator();
                        ParentItem.DropDownItems.Add(MenuSeparator);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the action toolbar with a button for each permitted action of cMain.SectionID,
        /// tagged with the action index for ActionButton_Click.
        /// </summary>
        private void FillActionButtonList(ToolStrip ParentStrip)
        {
            int i;
            ToolStripButton ButtonItem = null;
            ToolStripSeparator ToolSeparator;
            ParentStrip.Items.Clear();
            if (cMain.SectionID >= 0 && cMain.SectionID < 10)
            {
                for (i = 0; i < cConst.ActionCount[cMain.SectionID]; i++)
                {
                    if (CheckActionAccess(cMain.SectionID, cMain.PageID, i))
                    {
                        ButtonItem = new ToolStripButton();
                        ButtonItem.Text = cConst.ACTION_DESC[cMain.SectionID, i];
                        ButtonItem.ToolTipText = ButtonItem.Text;
                        ButtonItem.Image = imgActions.Images[cConst.ActionImages[cMain.SectionID, i]];
                        ButtonItem.Tag = i.ToString();
                        ButtonItem.Click += ActionButton_Click;
                        if (ButtonLeftAlign) ButtonItem.TextImageRelation = TextImageRelation.ImageBeforeText;
                        else ButtonItem.TextImageRelation = TextImageRelation.TextBeforeImage;
                        ToolSeparator = new ToolStripSeparator();
                        // Right-aligned buttons are inserted at the front, separator first, which
                        // reverses their order: for actions 0 and 1 the strip becomes [sep], [b0,
                        // sep], [sep, b0, sep], then [b1, sep, b0, sep]. Left-aligned buttons are
                        // appended in index order, each followed by its separator.
                        if (!ButtonLeftAlign) tsAction.Items.Insert(0, ToolSeparator);
                        if (ButtonLeftAlign) tsAction.Items.Add(ButtonItem);
                        else tsAction.Items.Insert(0, ButtonItem);
                        if (ButtonLeftAlign) tsAction.Items.Add(ToolSeparator);
                    }
                }
            }
        }
    }
}
