/*
 * Rebuilds the form's work area each time a tree node is chosen: it finds the module and version
 * that the node belongs to by walking up the tree, makes that the active device through cMain, and
 * then shows one of three views. The views are a list of the node's children in lvDevice, a
 * parameter page for the active device, or that device's audit events. The node's ImageIndex picks
 * the branch, and node tags supply integer indexes or comma-separated pairs that are parsed with
 * int.Parse. The method writes shared state that other code reads: cGroup.ActiveModule,
 * cMain.SectionID and cMain.PageID, HelpTopicID and the visibility of the panels. When a device
 * change or page load fails, it moves the tree selection back and returns early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class fMain : Form
    {
        //-- fMain --

        public void FillDeviceWorkArea(TreeNode ParentNode, byte FillType)
        {
            ListViewItem DevItem = null;
            int idx;
            int i;
            int iHeightDif = 0;
            string sTmp;
            // Both indexes start at -1, meaning "not found"; the upward walk below sets them only
            // when it meets a device or object node.
            int ModuleIdx = -1;
            int ModuleVersionIdx = -1;
            TreeNode Node;
            // Starts at 0 so that when FillType is not 1 no structure is reloaded, and each page
            // branch goes straight on to load values into the structure it already holds.
            int ReadError = 0;

            //создание доп кнопок для подменю кфгу
            tsDDB_Configuration.Visible = false;
            // The configuration dropdown and its shortcuts are hidden on every entry, so they
            // never carry over from an earlier node; the list branch turns them back on only for
            // image index 17.
            TurnShortcutsForConfigMaster(tsDDB_Configuration.Visible);

            // The tree's Tag string acts as a gate: any value other than "Free", or a null node,
            // ends the call before any control or shared state is touched.
            if (ParentNode == null || ParentNode.TreeView.Tag.ToString() != "Free") return;

            //-- рабочая область --

            Cursor.Current = Cursors.WaitCursor;
            //-- деревья --

            if (ParentNode.TreeView == tvMain)
            {
                // Only a selection in tvMain hides the function tree; the report list is shown
                // just for a group node.
                tvFunction.Visible = false;
                lvReport.Visible = ParentNode.ImageIndex == cConst.IDI_GROUP;
            }//if

            //-- коррекция размера деревьев --

            if (!FormLoaded)
            {
                // Runs only before FormLoaded is set. The stored height for the current exchange
                // mode is kept if it fits inside scTree, otherwise it is cut to a third. Example:
                // with scTree 600 high and a stored height of 700, the height becomes 200 and the
                // splitter sits at 400.
                if (cGroup.ExchangeMode == 0)
                {
                    if (DevFunctionHeight >= scTree.Height) DevFunctionHeight = scTree.Height / 3;
                    scTree.SplitterDistance = scTree.Height - DevFunctionHeight;
                }
                else
                {
                    if (NetFunctionHeight >= scTree.Height) NetFunctionHeight = scTree.Height / 3;
                    scTree.SplitterDistance = scTree.Height - NetFunctionHeight;
                }
            }//if

            //-- формирование десктопа папки --

            ActiveNode = ParentNode;

            //--  определение режимов нажатой папки --

            while (lvDevice.Columns.Count > 2)
                lvDevice.Columns.RemoveAt(lvDevice.Columns.Count - 1);
            // Extra columns beyond name and description are removed first, so only these two
            // captions and alignments need resetting on each fill.
            lvDevice.Columns[0].Text = cConst.CAPTION_NO_NAME;
            lvDevice.Columns[1].Text = cConst.DESC_CAP;
            // Starts at 1, so the name column keeps its alignment; after the trim above only the
            // description column is affected.
            for (idx = 1; idx < lvDevice.Columns.Count; idx++)
                lvDevice.Columns[idx].TextAlign = HorizontalAlignment.Left;

            // Selecting the group node drops the active device. Its parameters are saved before
            // the DLL is freed and the values cleared, so the save still runs against the loaded
            // device.
            if (ParentNode.ImageIndex == cConst.IDI_GROUP)
            {
                HelpTopicID = cConst.TOPIC_MAIN_DEVICE;

                cMain.SaveDeviceParameters();
                cMain.FreeDeviceDll();
                cMain.ClearDeviceParameters();
            }
            else
            {
                //-- определение активного устройства --

                for (Node = ParentNode; Node.Parent != null; Node = Node.Parent)
                {
                    // The walk moves from the chosen node toward the root and never checks the
                    // root itself. Device tags become the version index, with the device nearest
                    // the object winning if there are several. The first object found supplies the
                    // module index from its tag and stops the walk.
                    if (Node.ImageIndex == cConst.IDI_DEVICE)
                        ModuleVersionIdx = int.Parse(Node.Tag.ToString());

                    if (Node.ImageIndex == cConst.IDI_OBJECT)
                    {
                        ModuleIdx = int.Parse(Node.Tag.ToString());
                        break;
                    }//if
                }//for

                //-- определение активного устройства при переходе из дерева функций --

                if (ParentNode.TreeView == tvFunction)
                {
                    // A node from tvFunction ignores whatever the walk found and reuses the active
                    // module's indexes, so choosing there keeps the current device.
                    ModuleIdx = cGroup.ActiveModule.ModuleIdx;
                    ModuleVersionIdx = cGroup.ActiveModule.VersionIdx;
                }//if

                //-- устройство не определено --

                if (cMain.ChangeActiveDevice(ModuleIdx, cGroup.ActiveModule.ModuleIdx))
                {
                    // In exchange mode 0, a version the walk could not find is looked up from the
                    // active module's object and device indexes.
                    if (cGroup.ExchangeMode == 0 && ModuleVersionIdx < 0)
                        ModuleVersionIdx = cGroup.GetDeviceVersionIdx(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex);

                    // The task list is refilled only when the version changes or a device node
                    // itself is chosen. A negative version is still stored but skips the refill.
                    if (ModuleVersionIdx != cGroup.ActiveModule.VersionIdx ||
                        ParentNode.ImageIndex == cConst.IDI_DEVICE)
                    {
                        cGroup.ActiveModule.VersionIdx = ModuleVersionIdx;

                        if (cGroup.ActiveModule.VersionIdx >= 0)
                            ctrlTask.FillTaskList(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, true, true);
                    }//if
                }
                else
                {
                    //-- предыдущее устройство --

                    ParentNode.TreeView.SelectedNode = ParentNode.TreeView.Nodes[0];
                    // ChangeActiveDevice returned false, so the tree's first root node is selected
                    // instead and nothing else in the work area is built.
                    return;
                }//if
            }//if

            //-- формирование десктопа --

            if (FillType == 1) ClearPageWorkArea();

            //-- заполнение десктопа --

            if ((ParentNode.ImageIndex >= cConst.IDI_GROUP && ParentNode.ImageIndex != cConst.IDI_OBJECT && ParentNode.ImageIndex <= cConst.IDI_DEVICE) ||
                (ParentNode.ImageIndex > 15 && ParentNode.ImageIndex < 26) ||
                ParentNode.ImageIndex == 32 ||
                ParentNode.ImageIndex == 33)
            {
                //-- переключатели вида --

                tsbView.Enabled = true;

                // The list branch covers image indexes from group to device except object, 16 to
                // 25, 32 and 33. It re-enables every view-style menu item, which the page branch
                // hides.
                itmSeparator3.Visible = true;
                itmTileIcon.Visible = true;
                itmLargeIcon.Visible = true;
                itmSmallIcon.Visible = true;
                itmList.Visible = true;
                itmReport.Visible = true;

                // List views clear the section; PageID is set again below for image indexes 21 to
                // 25.
                cMain.SectionID = -1;
                cMain.PageID = -1;

                itmAction.Visible = false;
                itmSeparator.Visible = false;

                pnlWorkArea.Visible = false;

                //-- увеличение ImageIndex для десктопа корневой и корпуса выбранных папок --

                if (ParentNode.ImageIndex == cConst.IDI_GROUP && DeviceView == 0)
                {
                    // iHeightDif is the width the current large image list adds to a tile, so the
                    // new tile width swaps the old list's share for the new one's. Suppose
                    // imgDeviceTypes is 100 wide and imgTree32 is 32. Going from imgTree32 to
                    // imgDeviceTypes gives W - 32 + 40 = W + 8, and going back gives W - 40 + 32 =
                    // W - 8.
                    if (lvDevice.LargeImageList == imgDeviceTypes)
                        iHeightDif = imgDeviceTypes.ImageSize.Width - 60;
                    else
                        iHeightDif = imgTree32.ImageSize.Width;

                    lvDevice.LargeImageList = imgDeviceTypes;

                    try
                    {
                        // If setting this tile size throws, the exception is swallowed and the
                        // earlier size stays.
                        lvDevice.TileSize = new Size(lvDevice.TileSize.Width - iHeightDif + imgDeviceTypes.ImageSize.Width - 60, imgDeviceTypes.ImageSize.Height + 10);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (lvDevice.LargeImageList == imgDeviceTypes)
                        iHeightDif = imgDeviceTypes.ImageSize.Width - 60;
                    else
                        iHeightDif = imgTree32.ImageSize.Width;

                    lvDevice.LargeImageList = imgTree32;

                    try
                    {
                        lvDevice.TileSize = new Size(lvDevice.TileSize.Width - iHeightDif + imgTree32.ImageSize.Width, imgTree32.ImageSize.Height + 10);
                    }
                    catch
                    {
                    }
                }//if

                lvDevice.Items.Clear();

                // Each child node becomes one item that copies the node's text, image index and
                // tag as a string.
                for (idx = 0; idx < ParentNode.Nodes.Count; idx++)
                {
                    //-- запись имени и типа папки в область формы --

                    DevItem = new ListViewItem();
                    DevItem.Text = ParentNode.Nodes[idx].Text;
                    DevItem.ImageIndex = ParentNode.Nodes[idx].ImageIndex;
                    if (ParentNode.Nodes[idx].Tag != null)
                        DevItem.Tag = ParentNode.Nodes[idx].Tag.ToString();

                    // The description subitem depends on the child's image index: 16 to 20 and 32
                    // share one caption, 21 to 25 and 33 another, and 13 to 15, 26 to 30 and 34 a
                    // third.
                    switch (ParentNode.Nodes[idx].ImageIndex)
                    {
                        case cConst.IDI_OBJECT:
                            DevItem.SubItems.Add(cConst.ITEM_TYPE_DEVICE_DESK);
                            // In view 0, an object child's tag is used both as the image index
                            // into imgDeviceTypes and, in the walk above, as the module index, so
                            // that tag must parse as an integer.
                            if (DeviceView == 0)
                                DevItem.ImageIndex = int.Parse(ParentNode.Nodes[idx].Tag.ToString());

                            break;

                        case cConst.IDI_DEVICE:
                            DevItem.SubItems.Add(cConst.ITEM_DEVICE_DESK);
                            break;

                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 32:
                            DevItem.SubItems.Add(cConst.ITEM_SECTION_DESK);
                            break;

                        case 21:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 33:
                            DevItem.SubItems.Add(cConst.ITEM_GROUP_DESK);
                            break;

                        case 13:
                        case 14:
                        case 15:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 34:

                            DevItem.SubItems.Add(cConst.ITEM_PAGE_DESK);


                            break;

                        default:
                            // The default still adds a one-space subitem, so every item has a
                            // second column for the grey-text loop.
                            DevItem.SubItems.Add(" ");
                            break;
                    }//switch
                    // Starts at 1 so the item's own text keeps its normal colour and only the
                    // subitems turn grey.
                    for (i = 1; i < DevItem.SubItems.Count; i++)
                        DevItem.SubItems[i].ForeColor = SystemColors.GrayText;

                    lvDevice.Items.Add(DevItem);
                }

                //-- показ десктопа --

                if (DeviceView == 0)
                    scDevice.Visible = true;
                else
                    scDevice.Visible = false;

                ResizeColumns(lvDevice);

                //-- запись текста о количестве элементов --

                pnlWorkArea.Visible = false;
                pnlAudit.Visible = false;
                scDevice.Visible = true;

                // Example: with 5 items, a device node and 12 tasks, the label shows the item
                // caption with 5, then "; ", then the task caption with 12. Without the
                // device-parameter view, only the item count is shown.
                if (DeviceParamShow && ParentNode.ImageIndex == cConst.IDI_DEVICE)
                    tsStatusLabel.Text = cConst.LIST_ITEM_COUNT_CAP + " " + lvDevice.Items.Count.ToString() + "; " + cConst.TASK_COUNT_CAP + " " + cTask.Tasks.Length.ToString();
                else
                    tsStatusLabel.Text = cConst.LIST_ITEM_COUNT_CAP + " " + lvDevice.Items.Count.ToString();

                //-- формирование хелпа --

                if (cGroup.ActiveModule.ModuleIdx >= 0 &&
                    cGroup.ActiveModule.ModuleIdx < cSetting.DeviceDllList.Length &&
                    cGroup.ActiveModule.VersionIdx >= 0 &&
                    cGroup.ActiveModule.VersionIdx < cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device.Length)
                    idx = cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].ID;
                else
                    idx = -1;

                // For image indexes 21 to 25, the tag holds two numbers separated by a comma and
                // the part before the first comma becomes PageID. For example, "12,3" gives 12.
                // The tag must contain a comma.
                if (ParentNode.ImageIndex == 21 ||
                    ParentNode.ImageIndex == 22 ||
                    ParentNode.ImageIndex == 23 ||
                    ParentNode.ImageIndex == 24 ||
                    ParentNode.ImageIndex == 25)
                    cMain.PageID = int.Parse(ParentNode.Tag.ToString().Substring(0, ParentNode.Tag.ToString().IndexOf(",")));
                else
                    cMain.PageID = -1;

                // Every device topic starts with the module name, then takes the version ID and,
                // for section nodes, a section number and PageID.
                HelpTopicID = cConst.TOPIC_DEVICE + "_" + cGroup.ActiveModule.ModuleName;

                switch (ParentNode.ImageIndex)
                {
                    case cConst.IDI_DEVICE:

                        if (cMain.SectionID >= 0)
                            HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + cMain.SectionID.ToString();
                        else
                            HelpTopicID = HelpTopicID + "_" + idx.ToString();

                        break;

                    // List image indexes are paired per section number: 16 and 21 use 3, 17 and 22
                    // use 4, and so on up to 20 and 25 with 7, and 32 and 33 with 9. These match
                    // the SectionID values the page branch gives to 26 to 30 and 34.
                    case 16:
                    case 21:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "3" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;

                    case 17:
                    case 22:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "4" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;

                    case 18:
                    case 23:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "5" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;

                    case 19:
                    case 24:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "6" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;

                    case 20:
                    case 25:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "7" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;

                    case 32:
                    case 33:
                        HelpTopicID = HelpTopicID + "_" + idx.ToString() + "_" + cConst.TOPIC_DEVICE_SECTION + "_" + "9" + "_" + cConst.TOPIC_DEVICE_NODE + "_" + cMain.PageID;
                        break;
                    default:
                        // Group nodes and any other image index fall here and get the general
                        // topic chosen by exchange mode.
                        if (cGroup.ExchangeMode == 0)
                            HelpTopicID = cConst.TOPIC_MAIN_DEVICE;
                        else
                            HelpTopicID = cConst.TOPIC_MAIN_NETWORK;

                        break;
                }//switch

                //добавление кнопки для полного меню в конфиг
                tsDDB_Configuration.Visible = false;
                TurnShortcutsForConfigMaster(tsDDB_Configuration.Visible);
                // Only image index 17 brings back the configuration dropdown and its shortcuts.
                if (ParentNode.ImageIndex == 17)
                {

                    tsDDB_Configuration.Visible = true;
                    TurnShortcutsForConfigMaster(tsDDB_Configuration.Visible);

                }


            }
            else
            {
                //-- переключатели вида --

                tsbView.Enabled = false;

                // Page and audit views hide every view-style menu item and disable the view
                // button.
                itmSeparator3.Visible = false;
                itmTileIcon.Visible = false;
                itmLargeIcon.Visible = false;
                itmSmallIcon.Visible = false;
                itmList.Visible = false;
                itmReport.Visible = false;

                // Pages and audit need both an object and a device index. If either is -1, the
                // selection goes back to the parent and the error is shown.
                if (cGroup.ActiveModule.ObjectIndex == -1 || cGroup.ActiveModule.DeviceIndex == -1)
                {
                    //-- нет активного устройства --

                    ParentNode.TreeView.SelectedNode = ParentNode.Parent;

                    MessageBox.Show(cConst.NO_ACTIVE_DEVICE, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }//if

                //-- формирование страниц параметров устройства --

                switch (ParentNode.ImageIndex)
                {
                    // Maps the page node's image index to SectionID. An object node gets 8, which
                    // the audit branch later treats on its own.
                    case cConst.IDI_OBJECT:
                        cMain.SectionID = 8;
                        break;

                    case 13:
                        cMain.SectionID = 0;
                        break;

                    case 14:
                        cMain.SectionID = 1;
                        break;

                    case 15:
                        cMain.SectionID = 2;
                        break;

                    case 26:
                        cMain.SectionID = 3;
                        break;

                    case 27:
                        cMain.SectionID = 4;
                        break;

                    case 28:
                        cMain.SectionID = 5;
                        break;

                    case 29:
                        cMain.SectionID = 6;
                        break;

                    case 30:
                        cMain.SectionID = 7;
                        break;

                    case 34:
                        cMain.SectionID = 9;
                        break;


                    default:
                        cMain.SectionID = -1;
                        break;
                }//switch

                // For image indexes from 26 up, except 32, the part after the first comma becomes
                // PageID. For example, "12,3" gives 3, unlike the list branch, which uses the
                // first part.
                if (ParentNode.ImageIndex >= 26 &&
                    ParentNode.ImageIndex != 32)
                {
                    sTmp = ParentNode.Tag.ToString();
                    sTmp = sTmp.Substring(sTmp.IndexOf(",") + 1, sTmp.Length - sTmp.IndexOf(",") - 1);
                    cMain.PageID = int.Parse(sTmp);
                }
                else
                    cMain.PageID = -1;

                //-- параметры сессии --

                if (DeviceParamShow)
                {
                    // With device parameters shown, the active object and device are copied into
                    // DeviceDesc; the object's Address fills both sObjAddress and dObjAddress.
                    cMain.DeviceDesc.UniqueKey = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UniqueKey;
                    cMain.DeviceDesc.ObjectName = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Caption;
                    cMain.DeviceDesc.DeviceName = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption;

                    cMain.DeviceDesc.sObjAddress = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Address;
                    cMain.DeviceDesc.dObjAddress = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Address;
                    cMain.DeviceDesc.sAddress = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].ComputerAddress;
                    cMain.DeviceDesc.dAddress = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Address;
                    cMain.DeviceDesc.Identifier = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier;
                    cMain.DeviceDesc.SerialNumber = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SerialNumber;
                    cMain.DeviceDesc.VersionDesc = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].VersionDesc;
                    cMain.DeviceDesc.SessionState = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SessionState;
                    cMain.DeviceDesc.State = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].ExchangeState;
                    cMain.DeviceDesc.ErrorDescription = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].ErrorDescription;

                    // Same bounds-checked lookup of the version's ID as in the list branch, with
                    // -1 when either index is out of range.
                    if (cGroup.ActiveModule.ModuleIdx >= 0 && cGroup.ActiveModule.ModuleIdx < cSetting.DeviceDllList.Length &&
                        cGroup.ActiveModule.VersionIdx >= 0 && cGroup.ActiveModule.VersionIdx < cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device.Length)
                        idx = cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].ID;
                    else
                        idx = -1;

                    // Each page type loads its structure only when FillType is 1 and then reads
                    // values by UniqueKey. A non-zero ReadError shows that page's error, selects
                    // the parent node and returns.
                    switch (ParentNode.ImageIndex)
                    {
                        case 13:
                            // The session page copies the device's stored credentials and timeout
                            // into SessionParam and loads nothing from file.
                            cMain.SessionParam.UserName = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserName;
                            cMain.SessionParam.UserPass = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserPass;
                            cMain.SessionParam.TimeOut = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SessionTimeOut;
                            break;

                        case 14:
                            // The date and time page loads values by device key only, with no
                            // structure step.
                            cMain.LoadDateTimeFromFile(cMain.DeviceDesc.UniqueKey);
                            break;

                        case 15:
                            if (FillType == 1)
                                ReadError = cMain.LoadInfoStruct(idx);

                            if (ReadError == 0)
                            {
                                cMain.LoadInfoPageFromFile();
                                cMain.LoadInfoFromFile(cMain.DeviceDesc.UniqueKey);
                            }
                            else
                            {
                                MessageBox.Show(cConst.INFO_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                return;
                            }

                            break;

                        case 26:
                            if (FillType == 1)
                                ReadError = cMain.LoadCommandStruct(idx, cMain.PageID);

                            if (ReadError == 0)
                            {
                                cMain.LoadCommandFromFile(cMain.DeviceDesc.UniqueKey);
                            }
                            else
                            {
                                MessageBox.Show(cConst.COMMAND_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                return;
                            }

                            break;

                        case 27:
                            if (FillType == 1)
                                ReadError = cMain.LoadConfigStruct(idx, cMain.PageID);

                            if (ReadError == 0)
                            {
                                // The page loader takes the ID of the structure just loaded, so it
                                // must run after LoadConfigStruct.
                                cMain.LoadConfigPageFromFile(cMain.Config.ID);
                                cMain.LoadConfigFromFile(0, cMain.DeviceDesc.UniqueKey);
                                cMain.ConfigPage.Caption = ParentNode.Text;
                            }
                            else
                            {
                                MessageBox.Show(cConst.CONFIG_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                // The flag is false only while the selection moves back to the
                                // parent, then set true again before returning.
                                Execute_tvMain_BeforeSelect_ProcFl = false;
                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                Execute_tvMain_BeforeSelect_ProcFl = true;
                                return;
                            }

                            break;

                        case 28:
                            if (FillType == 1)
                                ReadError = cMain.LoadStateStruct(idx, cMain.PageID);

                            if (ReadError == 0)
                            {
                                cMain.LoadStatePageFromFile(cMain.State.ID);
                                cMain.LoadStateFromFile(0, cMain.DeviceDesc.UniqueKey);
                                cMain.StatePage.Caption = ParentNode.Text;
                            }
                            else
                            {
                                MessageBox.Show(cConst.STATE_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                return;
                            }

                            break;

                        case 29:
                            if (FillType == 1)
                                ReadError = cMain.LoadDataStruct(idx, cMain.PageID);

                            if (ReadError == 0)
                            {
                                cMain.LoadDataPageFromFile(cMain.Data.ID);
                                cMain.LoadDataFromFile(0, cMain.DeviceDesc.UniqueKey);
                                cMain.DataPage.Caption = ParentNode.Text;
                            }
                            else
                            {
                                MessageBox.Show(cConst.DATA_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                return;
                            }

                            break;

                        case 30:
                            if (FillType == 1)
                                ReadError = cMain.LoadJournalStruct(idx, cMain.PageID);

                            if (ReadError == 0)
                            {
                                cMain.LoadJournalPageFromFile(cMain.Journal.ID);
                                cMain.LoadJournalFromFile(cMain.DeviceDesc.UniqueKey);
                                cMain.JournalPage.Caption = ParentNode.Text;
                            }
                            else
                            {
                                MessageBox.Show(cConst.JOURNAL_PARAM_LOAD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                ParentNode.TreeView.SelectedNode = ParentNode.Parent;
                                return;
                            }

                            break;
                    }//switch

                    // The action menu and toolbar are filled after the page data has loaded.
                    FillActionItemList(itmAction);
                    FillActionButtonList(tsAction);

                    itmAction.Visible = true;
                    itmSeparator.Visible = true;

                    // The work panel ends up visible; FillPageWorkArea runs while it is briefly
                    // hidden in between.
                    scDevice.Visible = false;
                    pnlAudit.Visible = false;
                    pnlWorkArea.Visible = true;

                    pnlWorkArea.Visible = false;
                    FillPageWorkArea(FillType);
                    pnlWorkArea.Visible = true;
                }
                else
                {
                    //-- страницы аудита --

                    HelpTopicID = cConst.TOPIC_AUDIT;

                    // Without the device-parameter view, the node opens the audit panel instead,
                    // and its actions are hidden.
                    itmAction.Visible = false;
                    itmSeparator.Visible = false;

                    scDevice.Visible = false;
                    pnlWorkArea.Visible = false;
                    pnlAudit.Visible = true;
                    // An object node, with SectionID 8, recomputes the version, refreshes the
                    // version tree and loads events with section 0. Other nodes pass their own
                    // SectionID. All of them filter by object address, device address and
                    // identifier.
                    if (cMain.SectionID == 8)
                    {
                        cGroup.ActiveModule.VersionIdx = cGroup.GetDeviceVersionIdx(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex);
                        FillActiveVersionTree("");
                        cMain.Audit.LoadEvents(0, cMain.PageID, cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Address,
                             cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Address,
                             cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier);
                    }
                    else
                        cMain.Audit.LoadEvents(cMain.SectionID, cMain.PageID, cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Address,
                            cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Address,
                            cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier);
                }//if

                // Page and audit views show no item count.
                tsStatusLabel.Text = "";
            }//if

            //-- коррекция работы дополнительного поля задач --

            if (DeviceParamShow && ParentNode.ImageIndex == cConst.IDI_DEVICE)
            {
                // The task panel opens only for a device node while device parameters are shown.
                // Example: with scDevice 600 high and TaskHeight 700, TaskHeight becomes 200 and
                // the splitter sits at 400.
                scDevice.Panel2Collapsed = false;

                // A saved task height that does not fit is reset to a third of scDevice. The
                // splitter distance is measured from scDevice's own height.
                if (TaskHeight + 3 >= scDevice.Height) TaskHeight = scDevice.Height / 3;
                scDevice.SplitterDistance = scDevice.Height - TaskHeight;
            }
            else
                scDevice.Panel2Collapsed = true;

            Cursor.Current = Cursors.Default;
        }//fMain.FillDeviceWorkArea


    }//fMain

}//namespace AdminTools
