/*
 * Creates batches of devices from the new-device form and manages the directory list of protocol,
 * communication-channel and storage entries. The directory code handles renaming with duplicate
 * checks, toolbar and context-menu visibility, making an entry the active one by loading its DLL
 * and settings, releasing it again, and connecting or disconnecting it. State is shared through
 * fields: DeviceDesc collects the values typed into the session boxes and is consumed by
 * AddNewDevices, CreateProgress links the creation loop to the Stop button through
 * Application.DoEvents, and LoadSetting mutes the text handler while the form is filled. Each list
 * item's ImageIndex encodes its kind and whether it is the active one (the _X images), and
 * StateImageIndex encodes its connection state; the menu and click handlers read these to decide
 * what to show and do. Handlers that load or connect DLLs disable the surrounding window and the
 * setting form first and re-enable them in a finally block.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class ucNetwork : UserControl
    {
        /// <summary>
        /// Validates the new-device form, fills DeviceDesc from it, then adds up to
        /// nudNewDeviceCount devices to object ObjIdx through cGroup.AddNewDeviceEx, advancing the
        /// address after each one. It returns false when ObjIdx is out of range or a check fails.
        /// It returns true once the loop has run, even if Stop, a failed add or the address limit
        /// ended it early.
        /// </summary>
        private bool AddNewDevices()
        {
            int i;
            string str;
            int cnt;
            uint addr_step;
            bool by_this_id;

            // ObjIdx must index an existing object; otherwise nothing is shown to the user and the
            // method returns false.
            if ((ObjIdx >= 0) && (ObjIdx < cGroup.Network.Objects.Length))
            {
                // Users whose Type is below 2 get the access error and nothing is created.
                if (cMain.User.Type < 2)
                {
                    MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // Each optional reference (protocol, channel, storage) whose checkbox is ticked
                // must have a list selection, or creation stops with that reference's error
                // message.
                if (chbNewDeviceProtocol.Checked == true)
                {
                    if (cbNewDeviceProtocol.SelectedIndex < 0)
                    {
                        MessageBox.Show(cConst.NETWORK_DEVICE_PROTOCOL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                if (chbNewDeviceCommChan.Checked == true)
                {
                    if (cbNewDeviceCommChan.SelectedIndex < 0)
                    {
                        MessageBox.Show(cConst.NETWORK_DEVICE_COMMCHAN_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                if (chbNewDeviceStorage.Checked == true)
                {
                    if (cbNewDeviceStorage.SelectedIndex < 0)
                    {
                        MessageBox.Show(cConst.NETWORK_DEVICE_STORAGE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }

                DeviceDesc.ModuleDesc = DevModuleDesc;
                DeviceDesc.VersionDesc = DevVersionDesc;

                DeviceDesc.Caption = tbNewDeviceCaption.Text;
                // Runtime fields are reset so every new device starts with no exchange or session
                // state, no serial number and no error text, whatever an earlier use of DeviceDesc
                // left in them.
                DeviceDesc.ExchangeState = 0;
                DeviceDesc.Checked = false;
                // This is the first address; the loop below adds addr_step to it after each
                // successful add.
                DeviceDesc.Address = (uint)nudNewDeviceAddress.Value;
                DeviceDesc.Identifier = tbNewDeviceIdentifier.Text;
                DeviceDesc.SerialNumber = "";
                DeviceDesc.SessionState = 0;
                DeviceDesc.ErrorDescription = "";
                DeviceDesc.UseSessionParam = chbNewSessionParam.Checked;

                // With session parameters off, the name and password are empty and the timeout is
                // 100, the same defaults chbSessionParam_Click writes for an existing device.
                if (DeviceDesc.UseSessionParam == true)
                {
                    DeviceDesc.UserName = tbNewUserName.Text;
                    DeviceDesc.UserPass = tbNewUserPass.Text;
                    DeviceDesc.SessionTimeOut = uint.Parse(dtbNewSessionTimeOut.Text);
                }
                else
                {
                    DeviceDesc.UserName = "";
                    DeviceDesc.UserPass = "";
                    DeviceDesc.SessionTimeOut = 100;
                }

                // An unticked box or an index outside the array stores -1, the value the other
                // code tests with ">= 0" to mean no reference of that kind. Otherwise the array
                // entry's ID is stored, not the list index.
                if ((chbNewDeviceProtocol.Checked == true) && (cbNewDeviceProtocol.SelectedIndex >= 0) && (cbNewDeviceProtocol.SelectedIndex < cGroup.Network.Protocol.Length))
                {
                    DeviceDesc.ProtocolID = (int)cGroup.Network.Protocol[cbNewDeviceProtocol.SelectedIndex].ID;
                }
                else
                {
                    DeviceDesc.ProtocolID = -1;
                }

                if ((chbNewDeviceCommChan.Checked == true) && (cbNewDeviceCommChan.SelectedIndex >= 0) && (cbNewDeviceCommChan.SelectedIndex < cGroup.Network.CommChan.Length))
                {
                    DeviceDesc.CommChanID = (int)cGroup.Network.CommChan[cbNewDeviceCommChan.SelectedIndex].ID;
                }
                else
                {
                    DeviceDesc.CommChanID = -1;
                }

                if ((chbNewDeviceStorage.Checked == true) && (cbNewDeviceStorage.SelectedIndex >= 0) && (cbNewDeviceStorage.SelectedIndex < cGroup.Network.Storage.Length))
                {
                    DeviceDesc.StorageID = (int)cGroup.Network.Storage[cbNewDeviceStorage.SelectedIndex].ID;
                }
                else
                {
                    DeviceDesc.StorageID = -1;
                }

                // The typed identifier is kept as a base, so each pass appends the current address
                // to the base and not to the identifier built on the pass before.
                str = tbNewDeviceIdentifier.Text;
                cnt = (int)nudNewDeviceCount.Value;

                // Example: start address 10, step 2, count 3 and the identifier box ticked with
                // base "Dev" give addresses 10, 12, 14 and identifiers Dev10, Dev12, Dev14.
                addr_step = (uint)nudNewDeviceAddressStep.Value;
                by_this_id = chbIdentifierAddAddress.Checked;

                // CreateProgress is the stop flag shared with btnStop_Click. The loop tests it
                // before every pass, and the Application.DoEvents call inside the loop lets a Stop
                // click run and clear it.
                CreateProgress = true;

                // The form group is hidden and the progress group shown for the duration of the
                // loop; both are swapped back after it.
                gbNewDevice.Visible = false;
                gbProgress.Visible = true;

                pbProgress.Minimum = 0;
                // Maximum is the requested count; Value rises by one per device actually added, so
                // an early stop leaves the bar short.
                pbProgress.Maximum = cnt;
                pbProgress.Value = 0;

                for (i = 0; (i < cnt) && (CreateProgress == true); i++)
                {
                    // The key is a hash of the object index, the object's current device count and
                    // DateTime.Now.Ticks concatenated as text. For example, object 0 with 5
                    // devices hashes "05" followed by the tick count.
                    DeviceDesc.UniqueKey = cMain.CreateHashString(ObjIdx.ToString() +
                                                                  cGroup.Network.Objects[ObjIdx].Devices.Length.ToString() +
                                                                  DateTime.Now.Ticks.ToString());

                    // Only when the identifier box is ticked is the address appended; otherwise
                    // every device in the batch gets the same identifier typed in the form.
                    if (by_this_id == true)
                    {
                        DeviceDesc.Identifier = str + DeviceDesc.Address.ToString();
                    }

                    // The same DeviceDesc is passed on every pass; only UniqueKey, Identifier and
                    // Address change between passes. The address advances only after a successful
                    // add, and a failed add ends the loop.
                    if (cGroup.AddNewDeviceEx(ObjIdx, DeviceDesc) == true)
                    {
                        DeviceDesc.Address += addr_step;
                    }
                    else break;

                    pbProgress.Value++;

                    Application.DoEvents();

                    // The loop ends once the next address would exceed 32767, after the device at
                    // the last address below that has been added. Example: start 32766, step 1
                    // adds 32766 and 32767, then the address becomes 32768 and the loop breaks.
                    if (DeviceDesc.Address > 32767) break;
                }

                // The flag is cleared and the form restored whether the loop finished, was stopped
                // or broke on a failure.
                CreateProgress = false;

                gbNewDevice.Visible = true;
                gbProgress.Visible = false;

                return true;
            }

            return false;
        }
        /// <summary>
        /// Clears the flag that AddNewDevices tests; the loop ends at its next test, after the
        /// device currently being added.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            CreateProgress = false;
        }

        /// <summary>
        /// Toolbar buttons follow the selection count: New only with nothing selected, Copy and
        /// Delete with any selection, Properties and Rename with exactly one item.
        /// cmDirectory_Opening applies the same rules to the context menu.
        /// </summary>
        private void lvDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            tsbNewItem.Enabled = lvDirectory.SelectedItems.Count == 0;
            tsbCopyItem.Enabled = lvDirectory.SelectedItems.Count > 0;
            tsbDeleteItem.Enabled = lvDirectory.SelectedItems.Count > 0;
            tsbItemProperty.Enabled = lvDirectory.SelectedItems.Count == 1;
            tsbRenameItem.Enabled = lvDirectory.SelectedItems.Count == 1;
        }
        /// <summary>
        /// Mono's ListView begins a label edit on a right click on a selected item; the next right
        /// click ends that edit inside its own mouse-down, and the ListView then throws. Only the
        /// left button (and Rename) edit a caption.
        /// </summary>
        private void lvDirectory_MouseDown(object sender, MouseEventArgs e)
        {
            // LabelEdit is set again on every mouse down, so a left click turns editing back on
            // after a right click turned it off.
            lvDirectory.LabelEdit = e.Button != MouseButtons.Right;
        }
        /// <summary>
        /// Wraps the rename handler so any exception goes to Common.ExceptionCommonProc instead of
        /// leaving the event.
        /// </summary>
        private void lvDirectory_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                lvDirectory_AfterLabelEdit_(sender, e);
            }
            catch (Exception exc)
            {
                Common.ExceptionCommonProc(exc);
            }
        }
        private void lvDirectory_AfterLabelEdit_(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null) return; // не было никаких действий
            // An empty caption is rejected by cancelling the edit, so the item keeps its old text
            // and the arrays are not touched.
            if (e.Label == "")
            {
                e.CancelEdit = true;
                return;
            }
            // Captions containing a line feed or carriage return are rejected the same way, after
            // CheckDirectoryElemName has shown its message.
            if (CheckDirectoryElemName(e.Label) == false)
            {
                e.CancelEdit = true;
                return;
            }

            // получить индекс в массиве переименовываемого элемента
            DirectoryElemTagData tag_data = (DirectoryElemTagData)lvDirectory.Items[e.Item].Tag;
            // The item's Tag carries the position of the entry in the module array; that position,
            // not the list position, is what the duplicate loops skip and what gets renamed.
            int index = tag_data.Index;

            // SettingType 11 renames an entry of the protocol array, 12 one of the channel array
            // and 13 one of the storage array. The duplicate test is an exact, case-sensitive
            // comparison that skips the entry itself, so keeping the current name is allowed.
            if (SettingType == 11)
            {
                // проверка, чтобы не было одинаковых наименований
                for (int i = 0; i < cGroup.Network.Protocol.Length; i++)
                {
                    if ((e.Label == cGroup.Network.Protocol[i].Caption) && (i != index))
                    {
                        MessageBox.Show(cConst.NETWORK_PROTOCOL_CAPTION_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        e.CancelEdit = true;
                        return;
                    }
                }

                // переименовать объект
                cGroup.Network.Protocol[index].Caption = e.Label;
            }

            if (SettingType == 12)
            {
                // проверка, чтобы не было одинаковых наименований
                for (int i = 0; i < cGroup.Network.CommChan.Length; i++)
                {
                    if ((e.Label == cGroup.Network.CommChan[i].Caption) && (i != index))
                    {
                        MessageBox.Show(cConst.NETWORK_COMMCHAN_CAPTION_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        e.CancelEdit = true;
                        return;
                    }
                }

                // переименовать объект
                cGroup.Network.CommChan[index].Caption = e.Label;
            }

            if (SettingType == 13)
            {
                // проверка, чтобы не было одинаковых наименований
                for (int i = 0; i < cGroup.Network.Storage.Length; i++)
                {
                    if ((e.Label == cGroup.Network.Storage[i].Caption) && (i != index))
                    {
                        MessageBox.Show(cConst.NETWORK_STORAGE_CAPTION_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        e.CancelEdit = true;
                        return;
                    }
                }

                // переименовать объект
                cGroup.Network.Storage[index].Caption = e.Label;
            }

            // The edit is accepted here; for any other SettingType the list text changes but no
            // array entry is renamed.
            e.CancelEdit = false;
        }
        /// <summary>
        /// Scans the name for a line feed (0x0A) or carriage return (0x0D), showing the error and
        /// returning false at the first one found. An empty name passes; the rename handler rejects
        /// it before calling this.
        /// </summary>
        private static bool CheckDirectoryElemName(string name)
        {
            for (int j = 0; j < name.Length; j++)
            {
                if ((name[j] == 0x0A) || (name[j] == 0x0D))
                {
                    MessageBox.Show(cConst.INCORRECT_NAME, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Shared TextChanged handler for the session boxes of both the existing-device form and
        /// the new-device form; all of them write into the same DeviceDesc. While LoadSetting is
        /// true, the form is being filled from code and nothing is written.
        /// </summary>
        private void tbSessionTimeOut_TextChanged(object sender, EventArgs e)
        {
            if (LoadSetting == false)
            {
                if ((sender == tbUserName) || (sender == tbNewUserName))
                {
                    DeviceDesc.UserName = ((TextBox)sender).Text;
                }
                if ((sender == tbUserPass) || (sender == tbNewUserPass))
                {
                    DeviceDesc.UserPass = ((TextBox)sender).Text;
                }
                if ((sender == dtbSessionTimeout) || (sender == dtbNewSessionTimeOut))
                {
                    // An empty box leaves the stored timeout unchanged; tbSessionTimeOut_Leave
                    // puts the stored value back when focus leaves.
                    if (((TextBox)sender).Text != "")
                    {
                        // Values above 99999999 are clamped. Setting Text raises TextChanged
                        // again, so the nested call stores the clamped value before this one does
                        // too. Example: typing "123456789" turns the box into "99999999" and
                        // stores 99999999.
                        if (int.Parse(((TextBox)sender).Text) > 99999999)
                        {
                            ((TextBox)sender).Text = "99999999";
                        }
                        DeviceDesc.SessionTimeOut = uint.Parse(((TextBox)sender).Text);
                    }
                }
            }
        }
        private void tbSessionTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void tbSessionTimeOut_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// When focus leaves an empty timeout box, the text is refilled from
        /// DeviceDesc.SessionTimeOut, so the box is not left empty.
        /// </summary>
        private void tbSessionTimeOut_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                ((TextBox)sender).Text = DeviceDesc.SessionTimeOut.ToString();
            }
        }
        /// <summary>
        /// Shared Click handler for every checkbox that gates a combo box or a group of fields; the
        /// sender decides which branch runs.
        /// </summary>
        private void chbSessionParam_Click(object sender, EventArgs e)
        {
            // For the existing-device form, unticking also clears the name and password and resets
            // DeviceDesc to the defaults of an empty name and password and a timeout of 100.
            if (sender == chbSessionParam)
            {
                lbUserName.Enabled = ((CheckBox)sender).Checked;
                tbUserName.Enabled = ((CheckBox)sender).Checked;
                lbUserPass.Enabled = ((CheckBox)sender).Checked;
                tbUserPass.Enabled = ((CheckBox)sender).Checked;
                lbSessionTimeOut.Enabled = ((CheckBox)sender).Checked;
                dtbSessionTimeout.Enabled = ((CheckBox)sender).Checked;

                if (((CheckBox)sender).Checked == false)
                {
                    tbUserName.Text = "";
                    tbUserPass.Text = "";
                    dtbSessionTimeout.Text = "100";

                    DeviceDesc.UserName = "";
                    DeviceDesc.UserPass = "";
                    DeviceDesc.SessionTimeOut = 100;
                }
            }
            // For the new-device form, only the enabled state changes; typed values stay, and
            // AddNewDevices ignores them while the box is unticked.
            if (sender == chbNewSessionParam)
            {
                lbNewUserName.Enabled = ((CheckBox)sender).Checked;
                tbNewUserName.Enabled = ((CheckBox)sender).Checked;
                lbNewUserPass.Enabled = ((CheckBox)sender).Checked;
                tbNewUserPass.Enabled = ((CheckBox)sender).Checked;
                lbNewSessionTimeOut.Enabled = ((CheckBox)sender).Checked;
                dtbNewSessionTimeOut.Enabled = ((CheckBox)sender).Checked;
            }

            // For object references, unticking clears the selection to -1 so no channel or storage
            // is shown.
            if (sender == chbObjectCommChan)
            {
                cbObjectCommChan.Enabled = chbObjectCommChan.Checked;
                if (chbObjectCommChan.Checked == false) cbObjectCommChan.SelectedIndex = -1;
            }
            if (sender == chbObjectStorage)
            {
                cbObjectStorage.Enabled = chbObjectStorage.Checked;
                if (chbObjectStorage.Checked == false) cbObjectStorage.SelectedIndex = -1;
            }

            // Unticked, the disabled combo shows the protocol the device inherits from the active
            // module; ticked, it shows the device's own ProtocolID. GetModuleIndexByID maps the ID
            // to a position in the array for the combo.
            if (sender == chbDeviceProtocol)
            {
                cbDeviceProtocol.Enabled = chbDeviceProtocol.Checked;
                if (chbDeviceProtocol.Checked == false)
                {
                    cbDeviceProtocol.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, cGroup.ActiveModule.ProtocolID);
                }
                else
                {
                    cbDeviceProtocol.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, DeviceDesc.ProtocolID);
                }
            }

            // Unticked, the channel shown is the object's own if its CommChanID is 0 or more, else
            // the active module's; ticked, it is the device's own. The storage branch below
            // follows the same order.
            if (sender == chbDeviceCommChan)
            {
                cbDeviceCommChan.Enabled = chbDeviceCommChan.Checked;
                if (chbDeviceCommChan.Checked == false)
                {
                    if (cGroup.Network.Objects[ObjIdx].CommChanID >= 0)
                    {
                        cbDeviceCommChan.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, cGroup.Network.Objects[ObjIdx].CommChanID);
                    }
                    else
                    {
                        cbDeviceCommChan.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, cGroup.ActiveModule.CommChanID);
                    }
                    
                }
                else
                {
                    cbDeviceCommChan.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, DeviceDesc.CommChanID);
                }
            }

            if (sender == chbDeviceStorage)
            {
                cbDeviceStorage.Enabled = chbDeviceStorage.Checked;
                if (chbDeviceStorage.Checked == false)
                {
                    if (cGroup.Network.Objects[ObjIdx].StorageID >= 0)
                    {
                        cbDeviceStorage.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.Storage, cGroup.Network.Objects[ObjIdx].StorageID);
                    }
                    else
                    {
                        cbDeviceStorage.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.Storage, cGroup.ActiveModule.StorageID);
                    }
                }
                else
                {
                    cbDeviceStorage.SelectedIndex = cGroup.GetModuleIndexByID(cGroup.Network.Storage, DeviceDesc.StorageID);
                }
            }

            // New-device combos are cleared when unticked; AddNewDevices then stores -1 for that
            // reference.
            if (sender == chbNewDeviceProtocol)
            {
                cbNewDeviceProtocol.Enabled = chbNewDeviceProtocol.Checked;
                if (chbNewDeviceProtocol.Checked == false) cbNewDeviceProtocol.SelectedIndex = -1;
            }
            if (sender == chbNewDeviceCommChan)
            {
                cbNewDeviceCommChan.Enabled = chbNewDeviceCommChan.Checked;
                if (chbNewDeviceCommChan.Checked == false) cbNewDeviceCommChan.SelectedIndex = -1;
            }
            if (sender == chbNewDeviceStorage)
            {
                cbNewDeviceStorage.Enabled = chbNewDeviceStorage.Checked;
                if (chbNewDeviceStorage.Checked == false) cbNewDeviceStorage.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Recomputes which menu items are visible every time the menu opens, from the selection
        /// count and the selected item's images.
        /// </summary>
        private void cmDirectory_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // установки видимости пунктов меню, связанные с выделением в справоном списке 
            if (lvDirectory.SelectedItems.Count == 1)
            {
                bool showItem1 = false, showItem2 = false;

                // Activate and deactivate are offered only for channel and storage items, never
                // protocols, and only when the state image shows the item inactive or active
                // respectively. Here only the active channel or storage item gets a state image
                // other than none.
                itmActivateConnection.Visible = (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL) &&
                                                (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X) &&
                                                (lvDirectory.SelectedItems[0].StateImageIndex == cConst.NETWORK_MODULE_STATE_IMAGE_IDX_INACTIVE);
                itmDeActivateConnection.Visible = (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL) &&
                                                  (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X) &&
                                                  (lvDirectory.SelectedItems[0].StateImageIndex == cConst.NETWORK_MODULE_STATE_IMAGE_IDX_ACTIVE);
                itmSeparator1.Visible = (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL) &&
                                        (lvDirectory.SelectedItems[0].ImageIndex != cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X) &&
                                        (lvDirectory.SelectedItems[0].StateImageIndex != cConst.NETWORK_MODULE_STATE_IMAGE_IDX_NONE);

                // Use is offered for an entry shown with a plain, non-active image. Channels are
                // always eligible, but protocols and storage need ActiveModule.ModuleIdx to be 0
                // or more.
                itmUseItem.Visible = ((lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL) ||
                                      (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL) ||
                                      (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE)) &&
                                      ((lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL) || (cGroup.ActiveModule.ModuleIdx >= 0));
                showItem1 = itmUseItem.Visible;
                // Unuse is offered for the entry shown with an active (_X) image; the Items lookup
                // by Index refers to the same selected item.
                itmUnUseItem.Visible = (lvDirectory.Items[lvDirectory.SelectedItems[0].Index].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X) ||
                                       (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X) ||
                                       (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X);
                showItem2 = itmUnUseItem.Visible;
                // This separator shows when a module is active or either Use or Unuse is shown.
                itmSeparator2.Visible = (cGroup.ActiveModule.ModuleIdx >= 0) || showItem1 || showItem2;
            }
            else
            {
                itmUseItem.Visible = false;
                itmUnUseItem.Visible = false;
                itmSeparator2.Visible = false;
                itmActivateConnection.Visible = false;
                itmDeActivateConnection.Visible = false;
                itmSeparator1.Visible = false;
            }

            // установки видимости пунктов меню, которые ни от чего не зависят
            itmNewItem.Visible = lvDirectory.SelectedItems.Count == 0;
            itmCopyItem.Visible = lvDirectory.SelectedItems.Count > 0;
            itmDeleteItem.Visible = lvDirectory.SelectedItems.Count > 0;
            itmRenameItem.Visible = lvDirectory.SelectedItems.Count == 1;
            itmItemProperty.Visible = lvDirectory.SelectedItems.Count == 1;
            // View and group entries appear only with nothing selected, and the group entry is
            // hidden when GetViewType returns 3.
            itmView.Visible = lvDirectory.SelectedItems.Count == 0;
            itmSeparator3.Visible = lvDirectory.SelectedItems.Count == 1;
            itmSeparator4.Visible = lvDirectory.SelectedItems.Count == 1;
            itmSeparator5.Visible = lvDirectory.SelectedItems.Count == 0;
            itmGroup.Visible = (lvDirectory.SelectedItems.Count == 0) && (GetViewType() != 3);
            itmSeparator6.Visible = (lvDirectory.SelectedItems.Count == 0) && (GetViewType() != 3);
        }
        /// <summary>
        /// Enables or disables the setting form and its close box, but only while it exists and is
        /// visible. Application.DoEvents then processes pending messages, so the change shows
        /// before the DLL work that follows.
        /// </summary>
        private void SetSettingFormEnabled(bool enabled)
        {
            if (fMain.SettingForm != null)
            {
                if (fMain.SettingForm.Visible == true)
                {
                    fMain.SettingForm.Enabled = enabled;
                    fMain.SettingForm.ControlBox = enabled;
                }
            }
            Application.DoEvents();
        }
        /// <summary>
        /// Enables or disables the control's third-level ancestor and the setting form together.
        /// Callers disable before a try block and re-enable in its finally block, so an exception
        /// cannot leave them disabled.
        /// </summary>
        private void SetConextMenuItemParentEnabled(bool enabled)
        {
            if (this.Parent.Parent.Parent != null)
            {
                this.Parent.Parent.Parent.Enabled = enabled;
            }

            SetSettingFormEnabled(enabled);
        }
        /// <summary>
        /// Connects the active channel or storage DLL, passing the ancestor window's handle, and on
        /// RES_OK marks the item active. Only _X items are connected; the menu offers this entry
        /// only for items whose state image is inactive.
        /// </summary>
        private void itmActivateConnection_Click(object sender, EventArgs e)
        {
            if (lvDirectory.SelectedItems.Count != 1) return;

            SetConextMenuItemParentEnabled(false);

            try
            {
                if (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X)
                {
                    if (cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_COMMCHANN, true, true, this.Parent.Parent.Parent.Handle) == cConst.RES_OK)
                    {
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_ACTIVE;
                    }
                }

                if (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X)
                {
                    if (cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_STORAGE, true, true, this.Parent.Parent.Parent.Handle) == cConst.RES_OK)
                    {
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_ACTIVE;
                    }
                }
            }
            finally
            {
                SetConextMenuItemParentEnabled(true);
            }
        }
        /// <summary>
        /// Disconnects the active channel or storage DLL with a zero window handle and on RES_OK
        /// marks the item inactive.
        /// </summary>
        private void itmDeActivateConnection_Click(object sender, EventArgs e)
        {
            if (lvDirectory.SelectedItems.Count != 1) return;

            SetConextMenuItemParentEnabled(false);
            
            try
            {
                if (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X)
                {
                    if (cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_COMMCHANN, true, true, IntPtr.Zero) == cConst.RES_OK)
                    {
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_INACTIVE;
                    }
                }

                if (lvDirectory.SelectedItems[0].ImageIndex == cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X)
                {
                    if (cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_STORAGE, true, true, IntPtr.Zero) == cConst.RES_OK)
                    {
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_INACTIVE;
                    }
                }
            }
            finally
            {
                SetConextMenuItemParentEnabled(true);
            }
        }
        /// <summary>
        /// Wrapper that disables the surrounding windows, routes any exception to
        /// Common.ExceptionCommonProc and re-enables the windows in all cases.
        /// </summary>
        private void itmUseItem_Click(object sender, EventArgs e)
        {
            SetConextMenuItemParentEnabled(false);

            try
            {
                itmUseItem_Click_(sender, e);
            }
            catch (Exception exc)
            {
                Common.ExceptionCommonProc(exc);
            }
            finally
            {
                SetConextMenuItemParentEnabled(true);
            }
        }
        /// <summary>
        /// Makes the selected entry the active one of its kind. It finds the DLL type from the
        /// item's image and resolves the file from the Tag's TypeDescription. It then releases the
        /// main and backup DLLs of that type, loads the selected one, applies its stored settings
        /// and marks the item. For an image outside the six listed, dll_type stays 0 and no branch
        /// of the second switch runs.
        /// </summary>
        private void itmUseItem_Click_(object sender, EventArgs e)
        {
            string fname = "";
            byte dll_type = 0;

            if (lvDirectory.SelectedItems.Count <= 0) return;

            switch (lvDirectory.SelectedItems[0].ImageIndex)
            {
                case cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL:
                case cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X:
                    dll_type = cConst.DLL_TYPE_PROTOCOL;
                    break;
                case cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL:
                case cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X:
                    dll_type = cConst.DLL_TYPE_COMMCHANN;
                    break;
                case cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE:
                case cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X:
                    dll_type = cConst.DLL_TYPE_STORAGE;
                    break;
            }

            fname = cMain.GetDllPathByName(dll_type, ((DirectoryElemTagData)lvDirectory.SelectedItems[0].Tag).TypeDescription);

            switch (dll_type)
            {
                // All items are first reset to the plain protocol image so that at most one shows
                // as active afterwards.
                case cConst.DLL_TYPE_PROTOCOL:
                    {
                        // сделать все иконки в списке "не выбранными"
                        for (int i = 0; i < lvDirectory.Items.Count; i++)
                        {
                            lvDirectory.Items[i].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL;
                        }

                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_BACKUP);
                        
                        // When the protocol DLL check fails, the active protocol is cleared and
                        // the method returns without an error; every item is then shown as not
                        // active.
                        if (cSetting.CheckProtocolDll(fname) == false)
                        {
                            cGroup.ActiveModule.ProtocolID = -1;
                            cGroup.ActiveModule.SettingSet = false;
                            return;
                        }

                        // Success marks the item and stores the Tag's ID as the active protocol
                        // before the settings load. If loading the settings fails, ThrowErr raises
                        // and the wrapper reports it, with the item still marked and the ID kept.
                        if (cSetting.LoadActiveDll(dll_type, fname, true) == true)
                        {
                            lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X;
                            cGroup.ActiveModule.ProtocolID = ((DirectoryElemTagData)lvDirectory.SelectedItems[0].Tag).ID;

                            if (cMain.LoadDllSettingFromNetwork(3, 0, cGroup.ActiveModule.ProtocolID) == true)
                            {
                                cSetting.SetDllSetting(3, 0);
                            }
                            else Common.ThrowErr(cConst.ERR_LOAD_PROTOCOL_DIC_ELEM_SETTINGS, "_APPLICATION CONTROL EXCEPTION_");

                            cMain.ProtocolGetDllInfo();
                        }
                        else
                        {
                            // On load failure, the main slot is released and the active protocol
                            // cleared before the error is raised, so nothing is left half-loaded.
                            cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                            cGroup.ActiveModule.ProtocolID = -1;
                            Common.ThrowErr(cConst.ERR_LOAD_PROTOCOL_DIC_ELEM, "_APPLICATION CONTROL EXCEPTION_");
                        }

                        // установить флаг необходимости перезагрузить настройки 
                        cGroup.ActiveModule.SettingSet = false;

                        // перезагрузить абстрактную страницу
                        if ((fMain.ThisObj.ActiveNode != null) && 
                            (cGroup.ActiveModule.ObjectIndex != -1) && 
                            (cGroup.ActiveModule.DeviceIndex != -1) && 
                            (cGroup.ActiveModule.ModuleIdx != -1) && 
                            (cGroup.ActiveModule.VersionIdx != -1))
                        {
                            // The current page is saved and the device work area refilled, but
                            // only when a node is active and the object, device, module and
                            // version indices are all set.
                            fMain.ThisObj.SavePageToFile(fMain.ThisObj.ActiveNode);
                            fMain.ThisObj.FillDeviceWorkArea(fMain.ThisObj.ActiveNode, 1);
                        }

                    }
                    break;
                case cConst.DLL_TYPE_COMMCHANN:
                    {
                        // A connected channel is disconnected before its DLL is freed below, so
                        // the old channel is not left connected.
                        if ((cGroup.ActiveModule.CommChanID >= 0) && (cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN) == cConst.CONNECTION_CHECK_CONNECTED))
                        {
                            cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero);
                        }

                        // сделать все иконки в списке "не выбранными"
                        for (int i = 0; i < lvDirectory.Items.Count; i++)
                        {
                            // Both the image and the state image are reset, so only the newly
                            // loaded item gets a state image and with it the activate and
                            // deactivate entries.
                            lvDirectory.Items[i].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL;
                            lvDirectory.Items[i].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_NONE;
                        }

                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_BACKUP);

                        if (cSetting.LoadActiveDll(dll_type, fname, true) == true)
                        {
                            lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X;
                            // A freshly loaded channel is marked inactive: the DLL is loaded but
                            // not connected until the activate entry is used.
                            lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_INACTIVE;
                            cGroup.ActiveModule.CommChanID = ((DirectoryElemTagData)lvDirectory.SelectedItems[0].Tag).ID;

                            // After its settings load, the channel also gets its special settings
                            // from cMain.CommChan_SetSpecSettings.
                            if (cMain.LoadDllSettingFromNetwork(4, 0, cGroup.ActiveModule.CommChanID) == true)
                            {
                                cSetting.SetDllSetting(4, 0);
                            }
                            else Common.ThrowErr(cConst.ERR_LOAD_COMMCHANNEL_DIC_ELEM_SETTINGS, "_APPLICATION CONTROL EXCEPTION_");

                            // установить спец. настройки битовой скорости и т.д.
                            cMain.CommChan_SetSpecSettings();
                        }
                        else
                        {
                            cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                            cGroup.ActiveModule.CommChanID = -1;
                            Common.ThrowErr(cConst.ERR_LOAD_COMMCHANNEL_DIC_ELEM, "_APPLICATION CONTROL EXCEPTION_");
                        }

                        // установить флаг необходимости перезагрузить настройки 
                        cGroup.ActiveModule.SettingSet = false;
                    }
                    break;
                // Storage follows the channel branch: it disconnects if connected, resets the
                // items, reloads the DLL and applies its settings, but has no special-settings
                // step.
                case cConst.DLL_TYPE_STORAGE:
                    {
                        if ((cGroup.ActiveModule.StorageID >= 0) && (cSetting.CheckConnection(cConst.DLL_TYPE_STORAGE) == cConst.CONNECTION_CHECK_CONNECTED))
                        {
                            cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_STORAGE, false, true, IntPtr.Zero);
                        }

                        // сделать все иконки в списке "не выбранными"
                        for (int i = 0; i < lvDirectory.Items.Count; i++)
                        {
                            lvDirectory.Items[i].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE;
                            lvDirectory.Items[i].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_NONE;
                        }

                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_BACKUP);

                        if (cSetting.LoadActiveDll(dll_type, fname, true) == true)
                        {
                            lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X;
                            lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_INACTIVE;
                            cGroup.ActiveModule.StorageID = ((DirectoryElemTagData)lvDirectory.SelectedItems[0].Tag).ID;

                            if (cMain.LoadDllSettingFromNetwork(5, 0, cGroup.ActiveModule.StorageID) == true)
                            {
                                cSetting.SetDllSetting(5, 0);
                            }
                            else Common.ThrowErr(cConst.ERR_LOAD_STORAGE_DIC_ELEM_SETTINGS, "_APPLICATION CONTROL EXCEPTION_");
                        }
                        else
                        {
                            cSetting.FreeDll(dll_type, cConst.DLL_ACTIVE_INDEX_MAIN);
                            cGroup.ActiveModule.StorageID = -1;
                            Common.ThrowErr(cConst.ERR_LOAD_STORAGE_DIC_ELEM, "_APPLICATION CONTROL EXCEPTION_");
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Wrapper with the same disable, report and re-enable pattern as itmUseItem_Click.
        /// </summary>
        private void itmUnUseItem_Click(object sender, EventArgs e)
        {
            SetConextMenuItemParentEnabled(false);

            try
            {
                itmUnUseItem_Click_(sender, e);
            }
            catch (Exception exc)
            {
                Common.ExceptionCommonProc(exc);
            }
            finally
            {
                SetConextMenuItemParentEnabled(true);
            }
        }
        /// <summary>
        /// Releases the DLL of the single selected active (_X) item and returns it to the plain
        /// image, clearing the matching ID in ActiveModule. A channel or storage is disconnected
        /// first if connected. Protocol and channel also clear SettingSet; a selection of any other
        /// size does nothing.
        /// </summary>
        private void itmUnUseItem_Click_(object sender, EventArgs e)
        {
            if (lvDirectory.SelectedIndices.Count == 1)
            {
                switch (lvDirectory.SelectedItems[0].ImageIndex)
                {
                    case cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL_X:
                        cSetting.FreeDll(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_ACTIVE_INDEX_BACKUP);
                        lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_PROTOCOL;
                        cGroup.ActiveModule.SettingSet = false;
                        cGroup.ActiveModule.ProtocolID = -1;
                        break;
                    case cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL_X:
                        if (cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN) == cConst.CONNECTION_CHECK_CONNECTED)
                        {
                            cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero);
                        }
                        cSetting.FreeDll(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_BACKUP);
                        lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_COMMCHANNEL;
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_NONE;
                        cGroup.ActiveModule.SettingSet = false;
                        cGroup.ActiveModule.CommChanID = -1;
                        break;
                    case cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE_X:
                        if (cSetting.CheckConnection(cConst.DLL_TYPE_STORAGE) == cConst.CONNECTION_CHECK_CONNECTED)
                        {
                            cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_STORAGE, false, true, IntPtr.Zero);
                        }
                        cSetting.FreeDll(cConst.DLL_TYPE_STORAGE, cConst.DLL_ACTIVE_INDEX_MAIN);
                        cSetting.FreeDll(cConst.DLL_TYPE_STORAGE, cConst.DLL_ACTIVE_INDEX_BACKUP);
                        lvDirectory.SelectedItems[0].ImageIndex = cConst.NETWORK_MODULE_IMAGE_IDX_STORAGE;
                        lvDirectory.SelectedItems[0].StateImageIndex = cConst.NETWORK_MODULE_STATE_IMAGE_IDX_NONE;
                        cGroup.ActiveModule.StorageID = -1;
                        break;
                }
            }
        }
    }
}
