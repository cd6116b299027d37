/*
 * Builds the element list and menus for this network control, and writes form edits back into the
 * shared network model. FillSetting sets the captions and builds the sort submenu. For protocols,
 * channels and storages it also adds one "new" entry per visible library, chosen by SettingType.
 * It then calls FillSettingList, which wraps FillSettingList_ in BeginUpdate/EndUpdate so the list
 * view is rebuilt from cGroup.Network in one pass. SetSetting checks the user level, syncs the
 * numeric boxes and routes to SetObjectSetting or SetNetworkDeviceSetting. Those check the form
 * values against the stored objects and devices before changing anything in cGroup.Network.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cGroup = AdminTools.cGroup;

namespace AdminTools
{
    public partial class ucNetwork : UserControl
    {
        /// <summary>
        /// Always returns true; the boolean result carries no failure case in the code here. The
        /// order matters: captions and the sort and new-item menus are set up first, and
        /// FillSettingList runs last so the list is built under the finished column headers.
        /// </summary>
        private bool FillSetting()
        {
            // Each tooltip is copied from its item's text right after the text is set, so the
            // tooltip always matches the caption.
            itmUseItem.Text = cConst.ITM_USE_CAP;
            itmUseItem.ToolTipText = itmUseItem.Text;
            itmUnUseItem.Text = cConst.ITM_NOUSE_CAP;
            itmUnUseItem.ToolTipText = itmUnUseItem.Text;
            itmActivateConnection.Text = cConst.ITM_ACTIVATE_CAP;
            itmActivateConnection.ToolTipText = itmActivateConnection.Text;
            itmDeActivateConnection.Text = cConst.ITM_DEACTIVATE_CAP;
            itmDeActivateConnection.ToolTipText = itmDeActivateConnection.Text;
            itmNewItem.Text = cConst.ADD_CAP;
            itmNewItem.ToolTipText = itmNewItem.Text;
            itmCopyItem.Text = cConst.ADD_COPY_CAP;
            itmCopyItem.ToolTipText = itmCopyItem.Text;
            itmDeleteItem.Text = cConst.DELETE_CAP;
            itmDeleteItem.ToolTipText = itmDeleteItem.Text;
            itmGroup.Text = cConst.GROUP_BY_TYPE_CAP;
            itmGroup.ToolTipText = itmGroup.Text;
            itmView.Text = cConst.ITM_VIEW_CAP;
            itmView.ToolTipText = itmView.Text;
            itmTileIcon.Text = cConst.ITM_TILEICON_CAP;
            itmTileIcon.ToolTipText = itmTileIcon.Text;
            itmLargeIcon.Text = cConst.ITM_LARGEICON_CAP;
            itmLargeIcon.ToolTipText = itmLargeIcon.Text;
            itmSmallIcon.Text = cConst.ITM_SMALLICON_CAP;
            itmSmallIcon.ToolTipText = itmSmallIcon.Text;
            itmList.Text = cConst.ITM_LIST_CAP;
            itmList.ToolTipText = itmList.Text;
            itmReport.Text = cConst.ITM_REPORT_CAP;
            itmReport.ToolTipText = itmReport.Text;
            itmItemProperty.Text = cConst.PROPERTY_CAP;
            itmItemProperty.ToolTipText = itmItemProperty.Text;
            itmRenameItem.Text = cConst.RENAME_CAP;
            itmRenameItem.ToolTipText = itmRenameItem.Text;
            // The toolbar buttons take the same caption constants as the matching context-menu
            // items, so both show the same wording.
            tsbNewItem.Text = cConst.ADD_CAP;
            tsbNewItem.ToolTipText = cConst.ADD_CAP;
            tsbCopyItem.Text = cConst.ADD_COPY_CAP;
            tsbCopyItem.ToolTipText = cConst.ADD_COPY_CAP;
            tsbDeleteItem.Text = cConst.DELETE_CAP;
            tsbDeleteItem.ToolTipText = cConst.DELETE_CAP;
            tsbItemProperty.Text = cConst.PROPERTY_CAP;
            tsbItemProperty.ToolTipText = cConst.PROPERTY_CAP;
            tsbRenameItem.Text = cConst.RENAME_CAP;
            tsbRenameItem.ToolTipText = cConst.RENAME_CAP;

            itmFind.Text = cConst.FIND;
            itmFind.ToolTipText = itmFind.Text;
            Tsb_Find.Text = cConst.FIND;
            Tsb_Find.ToolTipText = Tsb_Find.Text;
            // Limits typed search text to 32 characters.
            Tstb_Find.MaxLength = 32;

            Tsmi_Sort.Text = cConst.SORTING;
            // Sort items are paired with SortingTypes by position, so SortingTypes needs at least
            // as many entries as the submenu has items. Each item's Tag carries its sorting entry,
            // which the shared Tsddi_Sort_ItemClick handler can read from the sender.
            for (int i = 0; i < Tsmi_Sort.DropDownItems.Count; i++)
            {
                Tsmi_Sort.DropDownItems[i].Text = SortingTypes[i].Desc;
                Tsmi_Sort.DropDownItems[i].Click += Tsddi_Sort_ItemClick;
                Tsmi_Sort.DropDownItems[i].Tag = SortingTypes[i];
            }
            // Brings the sort items' state in line with the currently stored sort type.
            SetSortItemsState(false, GetSortType());

            // Column 0 holds the element caption and column 1 the library caption that
            // FillSettingList_ fills in.
            lvDirectory.Columns[0].Text = cConst.NAME_CAP;
            lvDirectory.Columns[1].Text = cConst.DESC_CAP;

            // Both dropdowns are emptied before they are rebuilt, so repeated calls do not stack
            // duplicate library entries.
            itmNewItem.DropDownItems.Clear();
            tsbNewItem.DropDownItems.Clear();

            // Only the branch matching SettingType adds entries. For any other type, such as
            // object or device settings, both new-item dropdowns stay empty after the Clear calls
            // above.
            if (this.SettingType == (byte)cConst.NetElemType.PROTOCOL)
            {
                // Libraries with Visible false get no entry. Each visible library gets two
                // separate items, one for the menu and one for the toolbar, because a
                // ToolStripItem belongs to one owner and adding it to a second collection would
                // move it. Tag holds the library path, which itmNewItem_Click can read from its
                // sender.
                for (int i = 0; i < cSetting.ProtocolDllList.Length; i++)
                {
                    if (cSetting.ProtocolDllList[i].Visible == true)
                    {
                        ToolStripMenuItem tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.ProtocolDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.ProtocolDllList[i].DllPath;
                        // Image 0 is the same index FillSettingList_ gives an inactive protocol.
                        // Channels use 2 and storages 4, matching their inactive indexes there.
                        tsmiItem.Image = imgDirectory16.Images[0];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.itmNewItem.DropDownItems.Add(tsmiItem);

                        tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.ProtocolDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.ProtocolDllList[i].DllPath;
                        tsmiItem.Image = imgDirectory32.Images[0];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.tsbNewItem.DropDownItems.Add(tsmiItem);
                    }
                }
            }
            // Same pattern as the protocol branch, with the channel library list and image index
            // 2.
            if (this.SettingType == (byte)cConst.NetElemType.COMM)
            {
                for (int i = 0; i < cSetting.CommDllList.Length; i++)
                {
                    if (cSetting.CommDllList[i].Visible == true)
                    {
                        ToolStripMenuItem tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.CommDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.CommDllList[i].DllPath;
                        tsmiItem.Image = imgDirectory16.Images[2];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.itmNewItem.DropDownItems.Add(tsmiItem);

                        tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.CommDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.CommDllList[i].DllPath;
                        tsmiItem.Image = imgDirectory32.Images[2];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.tsbNewItem.DropDownItems.Add(tsmiItem);
                    }
                }
            }
            // Same pattern again, with the storage library list and image index 4.
            if (this.SettingType == (byte)cConst.NetElemType.STORAGE)
            {
                for (int i = 0; i < cSetting.StorageDllList.Length; i++)
                {
                    if (cSetting.StorageDllList[i].Visible == true)
                    {
                        ToolStripMenuItem tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.StorageDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.StorageDllList[i].DllPath;
                        tsmiItem.Image = imgDirectory16.Images[4];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.itmNewItem.DropDownItems.Add(tsmiItem);

                        tsmiItem = new ToolStripMenuItem();
                        tsmiItem.Text = cSetting.StorageDllList[i].DllCaption;
                        tsmiItem.ToolTipText = tsmiItem.Text;
                        tsmiItem.Tag = cSetting.StorageDllList[i].DllPath;
                        tsmiItem.Image = imgDirectory32.Images[4];
                        tsmiItem.Click += new EventHandler(itmNewItem_Click);
                        this.tsbNewItem.DropDownItems.Add(tsmiItem);
                    }
                }
            }
            FillSettingList();
            return true;
        }

        /// <summary>
        /// BeginUpdate stops repainting while every item is replaced. The finally block always
        /// calls EndUpdate, so the view is not left frozen if filling throws. It then repaints and
        /// pumps pending messages so the new list shows at once.
        /// </summary>
        private void FillSettingList()
        {
            try
            {
                this.lvDirectory.BeginUpdate();
                // Applies name sorting to the list view before the items are added.
                ListViewSortItemsByName(this.lvDirectory);
                FillSettingList_();
            }
            catch (Exception e) { throw e; }
            finally
            {
                this.lvDirectory.EndUpdate();
                this.lvDirectory.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Rebuilds groups and items from scratch for the current SettingType. LoadList is raised
        /// for the whole rebuild and lowered only after the selection handler at the end has run.
        /// Callers that want flicker-free drawing go through FillSettingList instead.
        /// </summary>
        public void FillSettingList_()
        {
            int i, j;
            string strDesc;
            ListViewItem lvItem = null;
            // ViewType stays 0 when SettingType matches none of the three branches, so
            // ChangeViewType then selects the tile view.
            byte ViewType = 0;

            LoadList = true;
            // Groups are cleared and rebuilt with the library index as key, so
            // lvDirectory.Groups[j] below lines up with library j.
            lvDirectory.Groups.Clear();
            lvDirectory.Items.Clear();

            //-------------------------------------------------------------------------------------
            //Протоколы 
            //-------------------------------------------------------------------------------------
            if (this.SettingType == (byte)cConst.NetElemType.PROTOCOL)
            {
                // The view type and the group toggle come from the saved protocol directory
                // settings, and the Group menu check mirrors them.
                ViewType = fMain.ProtocolDirectory.ViewType;
                itmGroup.Checked = fMain.ProtocolDirectory.GroupView;
                lvDirectory.ShowGroups = fMain.ProtocolDirectory.GroupView;
                // One group is made per library, visible or not, so an element can still be
                // grouped when its library is hidden from the new-item menu.
                for (i = 0; i < cSetting.ProtocolDllList.Length; i++)
                    lvDirectory.Groups.Add(i.ToString(), cSetting.ProtocolDllList[i].DllCaption);

                // Protocols show no state icon, so the state image list is dropped; ResizeColumns
                // then reserves room for a single image in column 0.
                lvDirectory.StateImageList = null;
                for (i = 0; i < cGroup.Network.Protocol.Length; i++)
                {
                    lvItem = new ListViewItem();
                    lvItem.Text = cGroup.Network.Protocol[i].Caption;
                    // The tag pairs the element with its array index i, so handlers can find the
                    // entry in cGroup.Network.Protocol again.
                    lvItem.Tag = new DirectoryElemTagData(cGroup.Network.Protocol[i], i);
                    // Image 1 marks the protocol used by the active module; all others get image
                    // 0.
                    if (cGroup.ActiveModule.ProtocolID == cGroup.Network.Protocol[i].ID) lvItem.ImageIndex = 1;
                    else lvItem.ImageIndex = 0;

                    // The dashes stay when no library path contains a backslash, the element's
                    // TypeDescription and ".dll"; such an element stays out of every group.
                    // Example: TypeDescription "Abc" matches a path containing "\Abc.dll". The
                    // match is case-sensitive, and the first matching library wins.
                    strDesc = "---------------";
                    for (j = 0; j < cSetting.ProtocolDllList.Length; j++)
                    {
                        if (cSetting.ProtocolDllList[j].DllPath.IndexOf("\\" + cGroup.Network.Protocol[i].TypeDescription + ".dll") >= 0)
                        {
                            strDesc = cSetting.ProtocolDllList[j].DllCaption;
                            lvItem.Group = lvDirectory.Groups[j];
                            break;
                        }
                    }
                    lvItem.SubItems.Add(strDesc);
                    // Every subitem after the caption, here only the description, is set to the
                    // system gray text color.
                    for (j = 1; j < lvItem.SubItems.Count; j++)
                    {
                        lvItem.SubItems[j].ForeColor = SystemColors.GrayText;
                    }
                    lvDirectory.Items.Add(lvItem);
                }
            }

            //-------------------------------------------------------------------------------------
            //Каналы связи
            //-------------------------------------------------------------------------------------
            if (this.SettingType == (byte)cConst.NetElemType.COMM)
            {
                // Channel branch: same layout as protocols, with view settings from the saved
                // channel directory.
                ViewType = fMain.CommChanDirectory.ViewType;
                itmGroup.Checked = fMain.CommChanDirectory.GroupView;
                lvDirectory.ShowGroups = fMain.CommChanDirectory.GroupView;
                for (i = 0; i < cSetting.CommDllList.Length; i++)
                    lvDirectory.Groups.Add(i.ToString(), cSetting.CommDllList[i].DllCaption);

                for (i = 0; i < cGroup.Network.CommChan.Length; i++)
                {
                    lvItem = new ListViewItem();
                    lvItem.Text = cGroup.Network.CommChan[i].Caption;
                    lvItem.Tag = new DirectoryElemTagData(cGroup.Network.CommChan[i], i);
                    // The active module's channel gets image 3 and a state icon, 2 when
                    // CheckConnection reports OPEN and 1 otherwise. Every other channel gets image
                    // 2 and state icon 0.
                    if (cGroup.ActiveModule.CommChanID == cGroup.Network.CommChan[i].ID)
                    {
                        lvItem.ImageIndex = 3;
                        if (cSetting.CheckConnection((byte)4) == (byte)cConst.SessionState.OPEN)
                            lvItem.StateImageIndex = 2;
                        else
                            lvItem.StateImageIndex = 1;
                    }
                    else
                    {
                        lvItem.ImageIndex = 2;
                        lvItem.StateImageIndex = 0;
                    }

                    // Same library match as for protocols: the dashes stay and the item stays
                    // ungrouped when no path matches.
                    strDesc = "---------------";
                    for (j = 0; j < cSetting.CommDllList.Length; j++)
                    {
                        if (cSetting.CommDllList[j].DllPath.IndexOf("\\" + cGroup.Network.CommChan[i].TypeDescription + ".dll") >= 0)
                        {
                            strDesc = cSetting.CommDllList[j].DllCaption;
                            lvItem.Group = lvDirectory.Groups[j];
                            break;
                        }
                    }
                    lvItem.SubItems.Add(strDesc);
                    for (j = 1; j < lvItem.SubItems.Count; j++)
                    {
                        lvItem.SubItems[j].ForeColor = SystemColors.GrayText;
                    }
                    lvDirectory.Items.Add(lvItem);
                }
            }

            //-------------------------------------------------------------------------------------
            //Хранилища 
            //-------------------------------------------------------------------------------------
            if (this.SettingType == (byte)cConst.NetElemType.STORAGE)
            {
                // Storage branch: view settings come from the saved storage directory.
                ViewType = fMain.StorageDirectory.ViewType;
                itmGroup.Checked = fMain.StorageDirectory.GroupView;
                lvDirectory.ShowGroups = fMain.StorageDirectory.GroupView;
                for (i = 0; i < cSetting.StorageDllList.Length; i++)
                    lvDirectory.Groups.Add(i.ToString(), cSetting.StorageDllList[i].DllCaption);

                for (i = 0; i < cGroup.Network.Storage.Length; i++)
                {
                    lvItem = new ListViewItem();
                    lvItem.Text = cGroup.Network.Storage[i].Caption;
                    lvItem.Tag = new DirectoryElemTagData(cGroup.Network.Storage[i], i);
                    // Unlike channels, the active storage also needs ModuleIdx >= 0. With no
                    // module selected, even a storage with a matching ID shows as inactive with
                    // image 4.
                    if (cGroup.ActiveModule.StorageID == cGroup.Network.Storage[i].ID && cGroup.ActiveModule.ModuleIdx >= 0)
                    {
                        lvItem.ImageIndex = 5;
                        if (cSetting.CheckConnection((byte)5) == (byte)cConst.SessionState.OPEN)
                            lvItem.StateImageIndex = 2;
                        else
                            lvItem.StateImageIndex = 1;
                    }
                    else
                    {
                        lvItem.ImageIndex = 4;
                        lvItem.StateImageIndex = 0;
                    }

                    // Same library match as above, against the storage library list.
                    strDesc = "---------------";
                    for (j = 0; j < cSetting.StorageDllList.Length; j++)
                    {
                        if (cSetting.StorageDllList[j].DllPath.IndexOf("\\" + cGroup.Network.Storage[i].TypeDescription + ".dll") >= 0)
                        {
                            strDesc = cSetting.StorageDllList[j].DllCaption;
                            lvItem.Group = lvDirectory.Groups[j];
                            break;
                        }
                    }
                    lvItem.SubItems.Add(strDesc);
                    for (j = 1; j < lvItem.SubItems.Count; j++)
                    {
                        lvItem.SubItems[j].ForeColor = SystemColors.GrayText;
                    }
                    lvDirectory.Items.Add(lvItem);
                }
            }

            // Applies the saved view through ChangeViewType. The selection handler then runs with
            // null event args; the list was just cleared and refilled, so it sees no selection.
            ChangeViewType(ViewType);
            lvDirectory_SelectedIndexChanged(lvDirectory, null);
            LoadList = false;
        }

        /// <summary>
        /// Sets each column to the widest measured text among its header and that column's cell in
        /// every row, plus padding. Rows with too few subitems are skipped for that column. Column
        /// 0 adds the item image width plus 10, and the state image width too when a state image
        /// list is set; other columns add 15. Example: header 40 and widest cell 62.5 in column 1
        /// give 77.5, stored as 77.
        /// </summary>
        private void ResizeColumns(ListView listView, byte ViewType)
        {
            int i, j;
            double Maxi, lentxt;

            // Text is measured with a Graphics for this control's window handle, using the list
            // view's own font.
            Graphics gg = Graphics.FromHwnd(this.Handle);
            for (i = 0; i < listView.Columns.Count; i++)
            {
                Maxi = 0;
                // Empty header or cell texts count as width 0 and are not measured.
                if (listView.Columns[i].Text != "")
                    Maxi = gg.MeasureString(listView.Columns[i].Text, listView.Font).Width;

                for (j = 0; j < listView.Items.Count; j++)
                {
                    lentxt = 0;
                    if (listView.Items[j].SubItems.Count > i)
                    {
                        if (listView.Items[j].SubItems[i].Text != "")
                        {
                            lentxt = gg.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                        }
                        if (lentxt > Maxi) Maxi = lentxt;
                    }
                }
                if (i == 0)
                {
                    if (listView.StateImageList == null)
                        Maxi += imgDirectory16.ImageSize.Width + 10;
                    else
                        Maxi += imgState.ImageSize.Width + imgDirectory16.ImageSize.Width + 10;
                }
                else Maxi += 15;
                // The cast to int drops the fractional part of the measured width.
                listView.Columns[i].Width = (int)Maxi;
            }
        }

        /// <summary>
        /// Maps stored values 0 to 4 to tile, large icon, small icon, list and report. It passes
        /// the matching menu item as sender to the shared itmTileIcon_Click handler, and any other
        /// value falls back to tile.
        /// </summary>
        private void ChangeViewType(byte ViewType)
        {
            switch (ViewType)
            {
                case 0:
                    this.itmTileIcon_Click(itmTileIcon, null);
                    break;
                case 1:
                    this.itmTileIcon_Click(itmLargeIcon, null);
                    break;
                case 2:
                    this.itmTileIcon_Click(itmSmallIcon, null);
                    break;
                case 3:
                    this.itmTileIcon_Click(itmList, null);
                    break;
                case 4:
                    this.itmTileIcon_Click(itmReport, null);
                    break;
                default:
                    this.itmTileIcon_Click(itmTileIcon, null);
                    break;
            }
        }

        /// <summary>
        /// Users below ADMIN level get an access error and nothing is written. Object, device and
        /// device-copy settings go to their writers. COMM and STORAGE return true with nothing to
        /// write here, and any other type, including PROTOCOL, returns false.
        /// </summary>
        public bool SetSetting()
        {
            if (cMain.User.Type < (byte)cGroup.LAST_USER_LEVEL.ADMIN)
            {
                System.Windows.Forms.MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Mono's NumericUpDown can miss a one-key edit (its Value keeps the number before it):
            // the boxes count with what they show.
            foreach (NumericUpDown n in new[] { nudObjectAddress, nudComputerAddress, nudDeviceAddress, nudNewDeviceAddress, nudNewDeviceCount, nudNewDeviceAddressStep })
            {
                decimal v;
                // Text that does not parse, or falls outside Minimum..Maximum, leaves Value as it
                // was. For example, with Maximum 255 the text "300" keeps the previous value.
                if (decimal.TryParse(n.Text, out v) && v >= n.Minimum && v <= n.Maximum) n.Value = v;
            }
            switch (SettingType)
            {
                case (byte)cConst.NetElemType.OBJECT:
                    return SetObjectSetting();
                case (byte)cConst.NetElemType.DEVICE:
                    return SetNetworkDeviceSetting();
                case (byte)cConst.NetElemType.DEVICECOPY:
                    return AddNewDevices();
                case (byte)cConst.NetElemType.COMM:
                    return true;
                case (byte)cConst.NetElemType.STORAGE:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fills ObjectDesc from the form, then runs the checks in order. The first failure shows
        /// its message and returns false, leaving cGroup.Network unchanged, though ObjectDesc keeps
        /// the form values.
        /// </summary>
        private bool SetObjectSetting()
        {
            // An ObjIdx outside the object array returns false with no message.
            if (ObjIdx >= 0 && ObjIdx < cGroup.Network.Objects.Length)
            {
                // A ticked channel or storage checkbox requires a selection in the matching combo.
                if (chbObjectCommChan.Checked && cbObjectCommChan.SelectedIndex < 0)
                {
                    System.Windows.Forms.MessageBox.Show(cConst.NETWORK_OBJECT_COMMCHAN_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
                if (chbObjectStorage.Checked && cbObjectStorage.SelectedIndex < 0)
                {
                    System.Windows.Forms.MessageBox.Show(cConst.NETWORK_OBJECT_STORAGE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
                ObjectDesc.Caption = tbObjectCaption.Text;
                ObjectDesc.Address = (uint)nudObjectAddress.Value;
                ObjectDesc.Identifier = tbObjectIdentifier.Text;
                ObjectDesc.ComputerAddress = (uint)nudComputerAddress.Value;
                // The combo index is used as a position in cGroup.Network.CommChan, so the combo
                // must list channels in that order. No selection gives -1. Unlike the device path,
                // the ID is taken whenever something is selected, even if the checkbox is clear.
                if (cbObjectCommChan.SelectedIndex >= 0 && cbObjectCommChan.SelectedIndex < cGroup.Network.CommChan.Length)
                    ObjectDesc.CommChanID = cGroup.Network.CommChan[cbObjectCommChan.SelectedIndex].ID;
                else ObjectDesc.CommChanID = -1;

                // Storage ID is chosen the same way, by position in cGroup.Network.Storage, with
                // -1 for no selection.
                if (cbObjectStorage.SelectedIndex >= 0 && cbObjectStorage.SelectedIndex < cGroup.Network.Storage.Length)
                    ObjectDesc.StorageID = cGroup.Network.Storage[cbObjectStorage.SelectedIndex].ID;
                else ObjectDesc.StorageID = -1;
                // Caption and address must each be unique among the other objects. The edited
                // object is skipped, so saving it unchanged passes.
                for (int i = 0; i < cGroup.Network.Objects.Length; i++)
                {
                    if (i != ObjIdx)
                    {
                        if (cGroup.Network.Objects[i].Caption == ObjectDesc.Caption)
                        {
                            System.Windows.Forms.MessageBox.Show(cConst.NETWORK_OBJECT_CAPTION_ERR_CAP, cConst.ERROR_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                        if (cGroup.Network.Objects[i].Address == ObjectDesc.Address)
                        {
                            System.Windows.Forms.MessageBox.Show(cConst.NETWORK_OBJECT_ADDRESS_ERR_CAP, cConst.ERROR_CAPTION,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                    }
                }
                // The computer address must differ from the address of every device in this
                // object; SetNetworkDeviceSetting applies the reverse check.
                for (int j = 0; j < cGroup.Network.Objects[ObjIdx].Devices.Length; j++)
                {
                    if (ObjectDesc.ComputerAddress == cGroup.Network.Objects[ObjIdx].Devices[j].Address)
                    {
                        System.Windows.Forms.MessageBox.Show(cConst.NETWORK_COMPUTER_DEVICE_ADDRESS_ERR_CAP, cConst.ERROR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                // Compared with the stored values before they are overwritten below, so this order
                // matters. A new address or identifier clears every device's serial number and
                // error text, sets its session to CLOSE and turns exchange OFF.
                if (cGroup.Network.Objects[ObjIdx].Address != ObjectDesc.Address || cGroup.Network.Objects[ObjIdx].Identifier != ObjectDesc.Identifier)
                {
                    for (int j = 0; j < cGroup.Network.Objects[ObjIdx].Devices.Length; j++)
                    {
                        cGroup.Network.Objects[ObjIdx].Devices[j].SerialNumber = "";
                        cGroup.Network.Objects[ObjIdx].Devices[j].SessionState = (byte)cConst.SessionState.CLOSE;
                        cGroup.Network.Objects[ObjIdx].Devices[j].ErrorDescription = "";
                        cGroup.SetExchangeState(ObjIdx, j, (byte)cConst.ExchangeState.OFF);
                    }
                }

                // Stored values are written only after every check has passed.
                cGroup.Network.Objects[ObjIdx].Caption = ObjectDesc.Caption;
                cGroup.Network.Objects[ObjIdx].Address = ObjectDesc.Address;
                cGroup.Network.Objects[ObjIdx].Identifier = ObjectDesc.Identifier;
                cGroup.Network.Objects[ObjIdx].ComputerAddress = ObjectDesc.ComputerAddress;
                cGroup.Network.Objects[ObjIdx].CommChanID = ObjectDesc.CommChanID;
                cGroup.Network.Objects[ObjIdx].StorageID = ObjectDesc.StorageID;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Edits device DevIdx of object ObjIdx. An index out of range for either returns false
        /// with no message, and any failed check returns false before anything is stored.
        /// </summary>
        private bool SetNetworkDeviceSetting()
        {
            if (ObjIdx >= 0 && ObjIdx < cGroup.Network.Objects.Length)
            {
                if (DevIdx >= 0 && DevIdx < cGroup.Network.Objects[ObjIdx].Devices.Length)
                {
                    // Each ticked checkbox for protocol, channel or storage requires a selection
                    // in its combo.
                    if (chbDeviceProtocol.Checked && cbDeviceProtocol.SelectedIndex < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_PROTOCOL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    if (chbDeviceCommChan.Checked && cbDeviceCommChan.SelectedIndex < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_COMMCHAN_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    if (chbDeviceStorage.Checked && cbDeviceStorage.SelectedIndex < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_STORAGE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    DeviceDesc.Caption = tbDeviceCaption.Text;
                    DeviceDesc.Address = (uint)nudDeviceAddress.Value;
                    DeviceDesc.Identifier = tbDeviceIdentifier.Text;
                    DeviceDesc.UseSessionParam = chbSessionParam.Checked;

                    // An ID is taken only when its checkbox is ticked and the selection is in
                    // range; otherwise it is -1. Combo positions index cGroup.Network.Protocol,
                    // CommChan and Storage directly.
                    if (chbDeviceProtocol.Checked && cbDeviceProtocol.SelectedIndex >= 0 && cbDeviceProtocol.SelectedIndex < cGroup.Network.Protocol.Length)
                        DeviceDesc.ProtocolID = cGroup.Network.Protocol[cbDeviceProtocol.SelectedIndex].ID;
                    else DeviceDesc.ProtocolID = -1;
                    if (chbDeviceCommChan.Checked && cbDeviceCommChan.SelectedIndex >= 0 && cbDeviceCommChan.SelectedIndex < cGroup.Network.CommChan.Length)
                        DeviceDesc.CommChanID = cGroup.Network.CommChan[cbDeviceCommChan.SelectedIndex].ID;
                    else DeviceDesc.CommChanID = -1;
                    if (chbDeviceStorage.Checked && cbDeviceStorage.SelectedIndex >= 0 && cbDeviceStorage.SelectedIndex < cGroup.Network.Storage.Length)
                        DeviceDesc.StorageID = cGroup.Network.Storage[cbDeviceStorage.SelectedIndex].ID;
                    else DeviceDesc.StorageID = -1;

                    // The device address may not equal the owning object's computer address.
                    if (DeviceDesc.Address == cGroup.Network.Objects[ObjIdx].ComputerAddress)
                    {
                        System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_COMPUTER_ADDRESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    for (int i = 0; i < cGroup.Network.Objects[ObjIdx].Devices.Length; i++)
                    {
                        if (i != DevIdx)
                        {
                            if (cGroup.Network.Objects[ObjIdx].Devices[i].Caption == DeviceDesc.Caption)
                            {
                                System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_CAPTION_ERR_CAP, cConst.ERROR_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return false;
                            }
                            // Captions must be unique within the object, but a shared address is
                            // rejected only when the identifier also matches. Example: two devices
                            // at address 5 with identifiers "A" and "B" pass; both with "A" fail.
                            if (cGroup.Network.Objects[ObjIdx].Devices[i].Address == DeviceDesc.Address
                                && cGroup.Network.Objects[ObjIdx].Devices[i].Identifier == DeviceDesc.Identifier)
                            {
                                System.Windows.Forms.MessageBox.Show(cConst.NETWORK_DEVICE_ADDRESS_ERR_CAP, cConst.ERROR_CAPTION,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return false;
                            }
                        }
                    }
                    // Compared before the writes below. A new address or identifier clears the
                    // serial number and error text, closes the session and turns exchange OFF for
                    // this device.
                    if (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Address != DeviceDesc.Address
                        || cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Identifier != DeviceDesc.Identifier)
                    {
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SerialNumber = "";
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionState = (byte)cConst.SessionState.CLOSE;
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ErrorDescription = "";
                        cGroup.SetExchangeState(ObjIdx, DevIdx, (byte)cConst.ExchangeState.OFF);
                    }
                    if (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Address != DeviceDesc.Address
                        || cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Identifier != DeviceDesc.Identifier)
                    {
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SerialNumber = "";
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionState = (byte)cConst.SessionState.CLOSE;
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ErrorDescription = "";
                        cGroup.SetExchangeState(ObjIdx, DevIdx, (byte)cConst.ExchangeState.OFF);
                    }

                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Caption = DeviceDesc.Caption;
                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Address = DeviceDesc.Address;
                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Identifier = DeviceDesc.Identifier;

                    // Switching the session-parameter flag on or off closes the device session
                    // through SetSessionState before the new flag is stored.
                    if (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UseSessionParam != DeviceDesc.UseSessionParam) 
                    {
                        cGroup.SetSessionState(ObjIdx, DevIdx, (byte)cConst.SessionState.CLOSE);
                    }
                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UseSessionParam = DeviceDesc.UseSessionParam;

                    // With session parameters on, a new user name, password or timeout closes the
                    // session before the values are stored. These three values are taken from
                    // DeviceDesc as it stands, not read from the form here.
                    if (DeviceDesc.UseSessionParam == true)
                    {
                        if (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserName != DeviceDesc.UserName
                          || cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserPass != DeviceDesc.UserPass
                          || cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionTimeOut != DeviceDesc.SessionTimeOut)
                        {
                            cGroup.SetSessionState(ObjIdx, DevIdx, (byte)cConst.SessionState.CLOSE);
                        }
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserName = DeviceDesc.UserName;
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserPass = DeviceDesc.UserPass;
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionTimeOut = DeviceDesc.SessionTimeOut;
                    }
                    else
                    {
                        // With session parameters off, the credentials are cleared and the timeout
                        // is set to 100.
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserName = "";
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserPass = "";
                        cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionTimeOut = 100u;
                    }

                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ProtocolID = DeviceDesc.ProtocolID;
                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].CommChanID = DeviceDesc.CommChanID;
                    cGroup.Network.Objects[ObjIdx].Devices[DevIdx].StorageID = DeviceDesc.StorageID;
                    // After the device is stored, the bookmark tree's root node caption is
                    // refreshed through the main form.
                    fMain.ThisObj.SetBookmarkTreeRootNodeCaption();
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
