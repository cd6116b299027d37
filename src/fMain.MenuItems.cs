/*
 * Menu and toolbar handlers of the main form: they switch between device and network exchange
 * modes, open modal settings dialogs, and move through the trees by up, back and forward history.
 * They also change the list view style, toolbar and status bar visibility and action-button
 * alignment, and record splitter and window sizes. Most public handlers only call a worker whose
 * name ends in an underscore and pass any exception to Common.ExceptionCommonProc. scTree.Enabled
 * serves as a busy flag: handlers that open dialogs or navigate first check it, and some clear it
 * while a dialog is open. cGroup.ExchangeMode holds 0 in device mode and 1 in network mode. Work
 * areas are refilled only while FormLoaded is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace AdminTools
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Selects the child of ActiveNode whose position matches the focused list item, in
        /// whichever tree owns ActiveNode. The list items must be in the same order as the child
        /// nodes. Because Nodes[i].Index equals i, the loop in effect picks
        /// Nodes[FocusedItem.Index]. A focused index past the last child selects nothing.
        /// </summary>
        private void itmOpen_Click_(object sender, System.EventArgs e)
        {
            if (lvDevice.FocusedItem != null && ActiveNode != null)
            {
                for (int i = 0; i < ActiveNode.Nodes.Count; i++)
                {
                    if (ActiveNode.Nodes[i].Index == lvDevice.FocusedItem.Index)
                    {
                        if (ActiveNode.TreeView == tvMain)
                        {
                            tvMain.SelectedNode = ActiveNode.Nodes[i];
                            return;
                        }
                        else if (ActiveNode.TreeView == tvFunction)
                        {
                            tvFunction.SelectedNode = ActiveNode.Nodes[i];
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by any label: it reads the label from sender and gives it a window background
        /// when enabled and a control background when disabled.
        /// </summary>
        private void lbDeviceInfo_EnabledChanged(object sender, System.EventArgs e)
        {
            if (((Label)sender).Enabled)
                ((Label)sender).BackColor = SystemColors.Window;
            else
                ((Label)sender).BackColor = SystemColors.Control;
        }

        private void itmExchangeMode_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmExchangeMode_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// The menu item and the toolbar button of each mode both land here. A mode already checked
        /// is left alone, so a repeated click does nothing. Device parameters are saved, the device
        /// DLL is freed and its parameters are cleared before the tree is rebuilt, so nothing from
        /// the old mode stays loaded.
        /// </summary>
        private void itmExchangeMode_Click_(object sender, System.EventArgs e)
        {
            bool focused = false;

            if (sender == itmDeviceMode || sender == tsbDeviceMode)
            {
                if (!itmDeviceMode.Checked)
                {
                    cMain.SaveDeviceParameters();
                    cMain.FreeDeviceDll();
                    cMain.ClearDeviceParameters();
                    // When CreateTempObjectsForTypes fails, the method calls itself with
                    // itmNetworkMode as sender and returns. If network mode is already checked,
                    // that inner call changes nothing and the device mode is not entered.
                    if (cGroup.CreateTempObjectsForTypes())
                    {
                        focused = true;
                        // The root is selected and its children cleared so that FillDeviceTree
                        // rebuilds the tree under an empty root. Device mode uses a regular font
                        // and no full-row selection; network mode uses bold and full-row
                        // selection.
                        tvMain.SelectedNode = tvMain.Nodes[0];
                        tvMain.SelectedNode.Nodes.Clear();
                        tvMain.Font = new Font(tvMain.Font, FontStyle.Regular);
                        itmNetworkMode.Checked = false;
                        tsbNetworkMode.Checked = false;
                        itmDeviceMode.Checked = true;
                        tsbDeviceMode.Checked = true;
                        cGroup.ExchangeMode = 0;
                        // tvMain.Tag reads "Load" only while the tree is being filled and is set
                        // back to "Free" afterwards. Code that reads the tag can tell from it that
                        // the tree is being rebuilt.
                        tvMain.Tag = "Load";
                        cSetting.FillDeviceTree(tvMain, false);
                        tvMain.Tag = "Free";
                        tvMain.FullRowSelect = false;
                        FillDeviceWorkArea(tvMain.SelectedNode, (int)DisplayAction.AskOpen);
                        tbPath.Text = tvMain.SelectedNode.FullPath;
                    }
                    else
                    {
                        itmExchangeMode_Click_(itmNetworkMode, null);
                        return;
                    }
                }
            }
            if (sender == itmNetworkMode || sender == tsbNetworkMode)
            {
                if (!itmNetworkMode.Checked)
                {
                    // Same teardown order as in device mode. The temporary type objects made for
                    // device mode are deleted here, after the tree is cleared.
                    cMain.SaveDeviceParameters();
                    cMain.FreeDeviceDll();
                    cMain.ClearDeviceParameters();
                    focused = true;
                    tvMain.SelectedNode = tvMain.Nodes[0];
                    tvMain.SelectedNode.Nodes.Clear();
                    tvMain.Font = new Font(tvMain.Font, FontStyle.Bold);
                    cGroup.DeleteTempObjectsForTypes();
                    itmDeviceMode.Checked = false;
                    tsbDeviceMode.Checked = false;
                    itmNetworkMode.Checked = true;
                    tsbNetworkMode.Checked = true;
                    cGroup.ExchangeMode = 1;
                    tvMain.Tag = "Load";
                    cGroup.FillNetworkTree(tvMain, -1, -1);
                    tvMain.Tag = "Free";
                    tvMain.FullRowSelect = true;
                    DrawSelectedDevice(tvMain);
                    FillNetworkWorkArea(tvMain.SelectedNode);
                    tbPath.Text = tvMain.SelectedNode.FullPath;
                }
            }

            // After any mode switch, the old history no longer fits the rebuilt tree. itmBack.Tag
            // is reset to the root's handle, both history lists are emptied and Up, Back and
            // Forward are disabled until new navigation fills them again.
            if (focused)
            {
                itmBack.Tag = tvMain.Nodes[0].Handle.ToInt32().ToString();
                tsbBack.DropDownItems.Clear();
                tsbForward.DropDownItems.Clear();
                tsbUp.Enabled = false;
                tsbBack.Enabled = false;
                tsbForward.Enabled = false;
                itmUp.Enabled = false;
                itmBack.Enabled = false;
                itmForward.Enabled = false;
                tvMain.Focus();
            }
        }

        private void tsbDeviceTable_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowDeviceTable();
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// The wait cursor covers creating the modal table dialog. The default cursor comes back
        /// only after the dialog is closed.
        /// </summary>
        private void ShowDeviceTable()
        {
            Cursor.Current = Cursors.WaitCursor;
            fDeviceTable fDeviceTable = new fDeviceTable();
            fDeviceTable.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void itmProtocol_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowProtocolDirectory();
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// Does nothing while scTree is disabled, that is, while another dialog holds the form. The
        /// help topic is saved first and restored after the dialog closes, and an open device view
        /// is refilled so that it shows the state after the dialog.
        /// </summary>
        private void ShowProtocolDirectory()
        {
            if (!scTree.Enabled)
                return;

            string oldHelpTopicID = HelpTopicID;
            ShowDirectory(11, this);
            if (ctrlDevice != null)
                FillDeviceWorkArea(tvMain.SelectedNode, (int)DisplayAction.AskOpen);
            HelpTopicID = oldHelpTopicID;
        }

        private void itmCommChan_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowCommChanDirectory();
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// Same steps as ShowProtocolDirectory, with setting type 12 instead of 11.
        /// </summary>
        private void ShowCommChanDirectory()
        {
            if (!scTree.Enabled)
                return;

            string oldHelpTopicID = HelpTopicID;
            ShowDirectory(12, this);
            if (ctrlDevice != null)
                FillDeviceWorkArea(tvMain.SelectedNode, (int)DisplayAction.AskOpen);
            HelpTopicID = oldHelpTopicID;
        }

        /// <summary>
        /// Static, so that callers outside this form can open the same dialog. The static
        /// SettingForm field refers to the dialog only while it is shown and is set back to null
        /// when ShowDialog returns. settingType selects the directory; the callers here pass 11, 12
        /// and 13.
        /// </summary>
        public static void ShowDirectory(byte settingType, IWin32Window windowObj)
        {
            SettingForm = new fSetting();
            SettingForm.SettingType = settingType;
            SettingForm.ShowDialog(windowObj);
            SettingForm = null;
        }

        private void itmStorage_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmStorage_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// Performs the same steps as ShowDirectory(13, this), written out inline, with the same
        /// scTree guard, refill of an open device view and restoring of the help topic.
        /// </summary>
        private void itmStorage_Click_(object sender, System.EventArgs e)
        {
            if (scTree.Enabled)
            {
                string oldHelpTopicID = HelpTopicID;
                SettingForm = new fSetting();
                SettingForm.SettingType = 13;
                SettingForm.ShowDialog(this);
                SettingForm = null;
                if (ctrlDevice != null)
                    FillDeviceWorkArea(tvMain.SelectedNode, (int)DisplayAction.AskOpen);
                HelpTopicID = oldHelpTopicID;
            }
        }

        private void itmProperty_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmProperty_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }

        }

        /// <summary>
        /// When scTree is disabled, itmProperty is disabled, or the active node has the Scheme
        /// icon, the About dialog is shown instead of properties. A main-tree node in network mode
        /// opens network properties. A function-tree node, or a main-tree node in device mode, goes
        /// on to the checks below.
        /// </summary>
        private unsafe void itmProperty_Click_(object sender, System.EventArgs e)
        {
            if (scTree.Enabled && itmProperty.Enabled && ActiveNode.ImageIndex != (int)TreeIcon.Scheme)
            {
                if (ActiveNode.TreeView == tvMain && itmNetworkMode.Checked)
                    itmNetworkProperty_Click(itmProperty, null);
                if (ActiveNode.TreeView == tvFunction || (ActiveNode.TreeView == tvMain && itmDeviceMode.Checked))
                {
                    // A root node in network mode also opens network properties. Other nodes
                    // disable scTree while their dialog is open, so navigation and other dialogs
                    // stay blocked until it returns.
                    if (ActiveNode.Parent == null && itmNetworkMode.Checked)
                        itmNetworkProperty_Click(itmProperty, null);
                    else
                    {
                        scTree.Enabled = false;
                        // Nodes whose icon lies in the range Analog through Calculated, or
                        // ChannelUp through Equipment, get the page settings. Any other node gets
                        // the mode's general setting dialog.
                        if ((ActiveNode.ImageIndex >= (int)TreeIcon.Analog && ActiveNode.ImageIndex <= (int)TreeIcon.Calculated) || (ActiveNode.ImageIndex >= (int)TreeIcon.ChannelUp && ActiveNode.ImageIndex <= (int)TreeIcon.Equipment))
                            ShowPageSetting();
                        else
                        {                      
                            if (cGroup.ExchangeMode == cConst.DeviceMode)
                            {
                                // ShowSetting returns an error code. Any value other than
                                // RES_SUCCESS is turned into text by GetError and shown to the
                                // user; nothing is retried.
                                int errCode = cSetting.ShowSetting((byte)AdvancedCommand.START_SETTING, cConst.NO_EXTEND_SETTING, (IntPtr)0, Handle);
                                if (errCode != cConst.RES_SUCCESS)
                                    MessageBox.Show(cSetting.GetError(errCode), cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            if (cGroup.ExchangeMode == cConst.NetworkMode)
                                itmNetworkProperty_Click(itmProperty, null);
                        }
                        scTree.Enabled = true;
                    }
                }
            }
            else
                itmAbout_Click(itmAbout, null);
        }

        private void itmUsers_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmUsers_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// While the user dialog is open, the help topic is switched to the users topic and scTree
        /// is disabled. Both are put back afterwards. A result other than RES_SUCCESS shows a fixed
        /// error message.
        /// </summary>
        private unsafe void itmUsers_Click_(object sender, System.EventArgs e)
        {
            if (scTree.Enabled && itmUsers.Enabled)
            {
                string oldHelpTopicID = HelpTopicID;
                HelpTopicID = cConst.TOPIC_USERS;
                scTree.Enabled = false;
                if (cSetting.ShowUserSetting((IntPtr)0, Handle) != cConst.RES_SUCCESS)
                    MessageBox.Show(cConst.SETTING_SHOW_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                scTree.Enabled = true;
                HelpTopicID = oldHelpTopicID;
            }
        }

        private void itmLanguage_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmLanguage_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E); 
            }            
        }
        
        /// <summary>
        /// Each language item's Tag holds the language id as decimal text. Nothing happens when the
        /// chosen id equals cLanguage.LanguageID or SetLanguage returns false. On success the
        /// shared strings are reloaded before the form texts, and then the check marks are updated.
        /// </summary>
        private void itmLanguage_Click_(object sender, System.EventArgs e)
        {    
            if (uint.Parse(((ToolStripMenuItem)sender).Tag.ToString()) != cLanguage.LanguageID)
            {
                if (cLanguage.SetLanguage(uint.Parse(((ToolStripMenuItem)sender).Tag.ToString())))
                {
                    cConst.LoadMainModuleLanguage();
                    LoadFormLanguage(false);
                    for (int i = 0; i < itmLanguage.DropDownItems.Count; i++)
                    {
                        if (uint.Parse(((ToolStripMenuItem)sender).Tag.ToString()) == uint.Parse(itmLanguage.DropDownItems[i].Tag.ToString()))
                            ((ToolStripMenuItem)itmLanguage.DropDownItems[i]).Checked = true;
                        else
                            ((ToolStripMenuItem)itmLanguage.DropDownItems[i]).Checked = false;
                    }
                    // The toolbar items are compared with the menu items' tags by position. Both
                    // lists must therefore hold the same languages in the same order, and the menu
                    // list must be at least as long as the toolbar list.
                    for (int i = 0; i < tsbLanguage.DropDownItems.Count; i++)
                    {
                        if (uint.Parse(((ToolStripMenuItem)sender).Tag.ToString()) == uint.Parse(itmLanguage.DropDownItems[i].Tag.ToString()))
                            ((ToolStripMenuItem)tsbLanguage.DropDownItems[i]).Checked = true;
                        else
                            ((ToolStripMenuItem)tsbLanguage.DropDownItems[i]).Checked = false;
                    }
                }
            }
        }

        private void itmExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void itmUp_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmUp_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// The tree that owns ActiveNode gets the focus first. In the main tree, Up selects the
        /// parent if there is one, so at the root it only gives the tree the focus.
        /// </summary>
        private void itmUp_Click_(object sender, System.EventArgs e)
        {          
            if(ActiveNode != null)
            {
                ActiveNode.TreeView.Focus();
                if (ActiveNode.TreeView == tvFunction)
                {                
                    if (ActiveNode.Parent != null)
                    {
                        // After the parent is selected, ActiveNode is read again. If it now has no
                        // parent and the mode is network, the focus moves to the main tree.
                        ActiveNode.TreeView.SelectedNode = ActiveNode.Parent;
                        if (ActiveNode.Parent == null && cGroup.ExchangeMode == 1)
                        {
                            tvMain.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // At the top of the function tree, Up goes back to the main tree's current
                        // node. In device mode the function-tree selection is cleared and the
                        // device work area is refilled for that node. In network mode the main
                        // tree's parent is selected instead.
                        ActiveNode = tvMain.SelectedNode;
                        if (ActiveNode != null)
                        {
                            if (cGroup.ExchangeMode == 0)
                            {
                                tvFunction.SelectedNode = null;
                                FillDeviceWorkArea(ActiveNode, (int)DisplayAction.AskOpen);
                            }
                            else if (ActiveNode.Parent != null)
                                ActiveNode.TreeView.SelectedNode = ActiveNode.Parent;
                            ActiveNode.TreeView.Focus();
                        }
                    }
                }
                else 
                {

                    if (ActiveNode.Parent != null)
                        ActiveNode.TreeView.SelectedNode = ActiveNode.Parent;
                    ActiveNode.TreeView.Focus();
                }
            }
        }

        private void itmBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmBack_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// The back and forward drop-down lists make up the history. Each item's Tag is a tvMain
        /// node handle as text, and each list keeps at most 10 items. Nothing happens while scTree
        /// is disabled or the back list is empty.
        /// </summary>
        private void itmBack_Click_(object sender, System.EventArgs e)
        {
            int toolIndex;
            TreeNode node = null;
           
            if (scTree.Enabled)
            {
                if (tsbBack.DropDownItems.Count == 0)
                    return;

                // The current node is pushed on top of the forward list unless the top entry
                // already holds the same handle, so a repeated step does not add a duplicate.
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = tvMain.SelectedNode.Handle.ToInt32().ToString();
                item.Text = tvMain.SelectedNode.FullPath;
                item.Click += new System.EventHandler(itmForward_Click_);
                if (tsbForward.DropDownItems.Count > 0)
                {
                    if (int.Parse(tsbForward.DropDownItems[0].Tag.ToString()) != int.Parse(item.Tag.ToString()))
                        tsbForward.DropDownItems.Insert(0, item);
                }
                else
                    tsbForward.DropDownItems.Insert(0, item);

                while (tsbForward.DropDownItems.Count > 10)
                    tsbForward.DropDownItems.RemoveAt(10);

                // The Back button, the menu item, and any drop-down item tagged "-2" all target
                // the newest back entry. A clicked history entry targets its own handle.
                // itmBack.Tag holds that target handle until the node is looked up.
                if (sender == itmBack || sender == tsbBack)
                    toolIndex = int.Parse(tsbBack.DropDownItems[0].Tag.ToString());
                else if (((ToolStripMenuItem)sender).Tag.ToString() == "-2")
                    toolIndex = int.Parse(tsbBack.DropDownItems[0].Tag.ToString());
                else
                    toolIndex = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());

                itmBack.Tag = toolIndex.ToString();
                // toolIndex now counts the entries to remove from the back list. Example: clicking
                // the entry at index 2 moves the entries at 0 and 1 to the forward list, then
                // removes the clicked entry, which by then is on top, so three entries leave the
                // back list.
                if (sender == itmBack || sender == tsbBack)
                    toolIndex = 0;
                else if (((ToolStripMenuItem)sender).Tag.ToString() == "-2")
                    toolIndex = 0;                
                else
                    toolIndex = tsbBack.DropDownItems.IndexOf((ToolStripMenuItem)sender);
                while (toolIndex >= 0)
                {
                    if (toolIndex == 0)
                        tsbBack.DropDownItems.RemoveAt(0);
                    else
                    {
                        item = new ToolStripMenuItem();
                        item.Tag = tsbBack.DropDownItems[0].Tag;
                        item.Text = tsbBack.DropDownItems[0].Text;
                        item.Image = tsbBack.DropDownItems[0].Image;
                        item.Click += new System.EventHandler(itmForward_Click_);
                        tsbForward.DropDownItems.Add(item);
                        if (tsbForward.DropDownItems.Count > 0)
                        {
                            if (int.Parse(tsbForward.DropDownItems[0].Tag.ToString()) != int.Parse(item.Tag.ToString()))
                                tsbForward.DropDownItems.Insert(0, item);
                        }
                        else
                            tsbForward.DropDownItems.Insert(0, item);
                        while (tsbForward.DropDownItems.Count > 10)
                            tsbForward.DropDownItems.RemoveAt(10);
                        tsbBack.DropDownItems.RemoveAt(0);
                    }
                    --toolIndex;
                }

                // The handle is resolved by searching from the root. If no node has that handle
                // any more, the root is used instead. The current page is saved before the
                // selection changes.
                node = cSetting.FindTreeNodeByHandle(int.Parse(itmBack.Tag.ToString()), tvMain.Nodes[0]);
                if (node == null)
                    node = tvMain.Nodes[0];
                SavePageToFile(ActiveNode);
                tvMain.SelectedNode = node;
                tvMain.Focus();
            }
        }

        private void itmForward_Click(object sender, System.EventArgs e)
        {
            try
            {
                itmForward_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }

        /// <summary>
        /// Mirror of the back handler with the two lists swapped. It stores the target in the same
        /// itmBack.Tag slot and reads it back the same way. The entry pushed here holds the handle
        /// as IntPtr text, and duplicates are found by comparing the Tag objects.
        /// </summary>
        private void itmForward_Click_(object sender, System.EventArgs e)
        {
            int toolIndex;
            TreeNode node = null;

            if (scTree.Enabled)
            {
                if (tsbForward.DropDownItems.Count == 0)
                    return;

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = tvMain.SelectedNode.Handle.ToString();
                item.Text = tvMain.SelectedNode.FullPath;
                item.Click += new System.EventHandler(itmBack_Click_);
                if (tsbBack.DropDownItems.Count > 0)
                {
                    if (!object.Equals(tsbBack.DropDownItems[0].Tag, item.Tag))
                        tsbBack.DropDownItems.Insert(0, item);
                }
                else
                    tsbBack.DropDownItems.Insert(0, item);

                while (tsbBack.DropDownItems.Count > 10)
                    tsbBack.DropDownItems.RemoveAt(10);

                if (sender == itmForward || sender == tsbForward)
                    toolIndex = int.Parse(tsbForward.DropDownItems[0].Tag.ToString());

                else if (((ToolStripMenuItem)sender).Tag.ToString() == "-2")
                    toolIndex = int.Parse(tsbForward.DropDownItems[0].Tag.ToString());
                else
                    toolIndex = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());
                itmBack.Tag = toolIndex.ToString();

                if (sender == itmForward || sender == tsbForward)
                    toolIndex = 0;
                else if (((ToolStripMenuItem)sender).Tag.ToString() == "-2")
                    toolIndex = 0;
                else
                    toolIndex = tsbForward.DropDownItems.IndexOf((ToolStripMenuItem)sender);
                while (toolIndex >= 0)
                {
                    if (toolIndex == 0)
                        tsbForward.DropDownItems.RemoveAt(0);
                    else
                    {
                        item = new ToolStripMenuItem();
                        item.Tag = tsbForward.DropDownItems[0].Tag;
                        item.Text = tsbForward.DropDownItems[0].Text;
                        item.Image = tsbForward.DropDownItems[0].Image;
                        item.Click += new System.EventHandler(itmBack_Click_);
                        tsbBack.DropDownItems.Add(item);
                        if (tsbBack.DropDownItems.Count > 0)
                        {
                            if (tsbBack.DropDownItems[0].Tag.ToString() != item.Tag.ToString())
                                tsbBack.DropDownItems.Insert(0, item);
                        }
                        else
                            tsbBack.DropDownItems.Insert(0, item);
                        while (tsbBack.DropDownItems.Count > 10)
                            tsbBack.DropDownItems.RemoveAt(10);
                        tsbForward.DropDownItems.RemoveAt(0);
                    }
                    --toolIndex;
                }

                node = cSetting.FindTreeNodeByHandle(int.Parse(itmBack.Tag.ToString()), tvMain.Nodes[0]);
                if (node == null)
                    node = tvMain.Nodes[0];
                SavePageToFile(ActiveNode);
                tvMain.SelectedNode = node;
                tvMain.Focus();
            }
        }

        /// <summary>
        /// Moves to the node whose path the user typed. The root's path is matched directly; other
        /// paths go through FindTreeNodeByPath. An unknown path does nothing.
        /// </summary>
        private void tsbMove_Click(object sender, System.EventArgs e)
        {
            TreeNode node = null;

            if (!scTree.Enabled)
                return;
            if (tbPath.Text == tvMain.Nodes[0].FullPath)
                node = tvMain.Nodes[0];
            else
                node = cSetting.FindTreeNodeByPath(tbPath.Text, tvMain.Nodes[0]);
            
            if (node != null)
            {
                // Assigning the node that is already selected would not change the selection, so
                // tvMain_AfterSelect_ is called directly to refresh the view.
                if (tvMain.SelectedNode != node)
                    tvMain.SelectedNode = node;
                else
                    tvMain_AfterSelect_(tvMain, null);
            }

        }

        /// <summary>
        /// Enter in the path box ('\r') acts like the move button.
        /// </summary>
        private void tbPath_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                tsbMove_Click(sender, null);
        }

        /// <summary>
        /// Opens only when scTree is enabled. AboutForm refers to the dialog while it is open and
        /// is null otherwise.
        /// </summary>
        private void itmAbout_Click(object sender, System.EventArgs e)
        {
            if (scTree.Enabled)
            {
                AboutForm = new fAbout();
                AboutForm.ShowDialog(this);
                AboutForm = null;
            }
        }

        private void itmHelp_Click(object sender, System.EventArgs e)
        {
            ShowHelpTopic();
        }
        
        /// <summary>
        /// One handler shared by the view toggles. Each branch checks sender and copies that item's
        /// Checked state onto its control. For button text, all tsMain items switch between image
        /// only and image with text.
        /// </summary>
        private void itmToolBarShow_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (sender == itmToolBarShow)
                tsMain.Visible = itmToolBarShow.Checked;
            if (sender == itmPathShow)
                tsPath.Visible = itmPathShow.Checked;
            if (sender == itmButtonText)
            {
                if (itmButtonText.Checked)
                {
                    for (int i = 0; i < tsMain.Items.Count; i++)
                        tsMain.Items[i].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    for (int i = 0; i < tsMain.Items.Count; i++)
                        tsMain.Items[i].DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
            }
            if (sender == itmButtonHint)
                tsMain.ShowItemToolTips = itmButtonHint.Checked;
            if (sender == itmStatusBar)
                ssMain.Visible = itmStatusBar.Checked;
        }

        /// <summary>
        /// Switches between the device-parameter view and the journal. The menu item and the
        /// toolbar menu item of each are checked together, and tsbViewKind shows the chosen text.
        /// Clicking the view already checked does nothing. DeviceParamShow is true for parameters
        /// and false for the journal.
        /// </summary>
        private void itmDeviceParam_Click(object sender, System.EventArgs e)
        {
            if (sender == itmDeviceParam || sender == tsmiDeviceParam)
            {
                if (!itmDeviceParam.Checked)
                {
                    itmDeviceParam.Checked = true;
                    tsmiDeviceParam.Checked = true;
                    itmJournal.Checked = false;
                    tsmiJournal.Checked = false;
                    tsbViewKind.Text = itmDeviceParam.Text;
                    tsbViewKind.ToolTipText = itmDeviceParam.ToolTipText;
                    DeviceParamShow = true;
                    // The work area is refilled only while FormLoaded is false. Main-tree nodes
                    // use the work area of the current exchange mode; function-tree nodes always
                    // use the device work area.
                    if (!FormLoaded)
                    {
                        if (ActiveNode.TreeView == tvMain)
                        {
                            if (cGroup.ExchangeMode == 0)
                                FillDeviceWorkArea(ActiveNode, (int)DisplayAction.AskOpen);
                            if (cGroup.ExchangeMode == 1)
                                FillNetworkWorkArea(ActiveNode);
                        }
                        if (ActiveNode.TreeView == tvFunction)
                            FillDeviceWorkArea(ActiveNode, (int)DisplayAction.AskOpen);
                    }
                }
            }
            // Journal branch, the same steps as the parameter branch with the check marks, text
            // and flag reversed.
            if (sender == itmJournal || sender == tsmiJournal)
            {
                if (!itmJournal.Checked)
                {
                    itmDeviceParam.Checked = false;
                    tsmiDeviceParam.Checked = false;
                    itmJournal.Checked = true;
                    tsmiJournal.Checked = true;
                    tsbViewKind.Text = itmJournal.Text;
                    tsbViewKind.ToolTipText = itmJournal.ToolTipText;
                    DeviceParamShow = false;
                    if (!FormLoaded)
                    {
                        if (ActiveNode.TreeView == tvMain)
                        {
                            if (cGroup.ExchangeMode == 0)
                                FillDeviceWorkArea(ActiveNode, (int)DisplayAction.AskOpen);
                            if (cGroup.ExchangeMode == 1)
                                FillNetworkWorkArea(ActiveNode);
                        }
                        if (ActiveNode.TreeView == tvFunction)
                            FillDeviceWorkArea(ActiveNode, (int)DisplayAction.AskOpen);
                    }
                }
            }
        }

        /// <summary>
        /// All five view pairs are unchecked first, then only the pair matching sender is checked.
        /// DeviceView stores the chosen view as 0 to 4, Tile through Details. lvReport and an open
        /// task control follow the same view.
        /// </summary>
        private void itmTileIcon_Click(object sender, System.EventArgs e)
        {
            itmTileIcon.Checked = false;
            btnTileIcon.Checked = false;
            itmLargeIcon.Checked = false;
            btnLargeIcon.Checked = false;
            itmSmallIcon.Checked = false;
            btnSmallIcon.Checked = false;
            itmList.Checked = false;
            btnList.Checked = false;
            itmReport.Checked = false;
            btnReport.Checked = false;            

            if (sender == itmTileIcon || sender == btnTileIcon)
            {
                itmTileIcon.Checked = true;
                btnTileIcon.Checked = true;
                lvDevice.View = View.Tile;
                DeviceView = 0;
            }
            if (sender == itmLargeIcon || sender == btnLargeIcon)
            {
                itmLargeIcon.Checked = true;
                btnLargeIcon.Checked = true;
                lvDevice.View = View.LargeIcon;
                DeviceView = 1;
            }
            if (sender == itmSmallIcon || sender == btnSmallIcon)
            {
                itmSmallIcon.Checked = true;
                btnSmallIcon.Checked = true;
                lvDevice.View = View.SmallIcon;
                DeviceView = 2;
            }
            if (sender == itmList || sender == btnList)
            {
                itmList.Checked = true;
                btnList.Checked = true;
                lvDevice.View = View.List;
                DeviceView = 3;
            }
            if (sender == itmReport || sender == btnReport)
            {
                itmReport.Checked = true;
                btnReport.Checked = true;   
                lvDevice.View = View.Details;
                DeviceView = 4;
            }
            lvReport.View = lvDevice.View;
            if (ctrlTask != null)
                ctrlTask.ChangeViewType(lvDevice.View);
            
            // Tile and Details views of a group-to-type node refill the network work area, and a
            // device node refills the device work area. Any other case only resizes the lvDevice
            // columns. lvReport's columns are resized in every case.
            if (!FormLoaded && (DeviceView == 0 || DeviceView == 4) && tvMain.SelectedNode.ImageIndex >= (int)TreeIcon.Group && tvMain.SelectedNode.ImageIndex <= (int)TreeIcon.Type)
                FillNetworkWorkArea(tvMain.SelectedNode);
            else if (!FormLoaded && tvMain.SelectedNode.ImageIndex == (int)TreeIcon.Device)
                FillDeviceWorkArea(tvMain.SelectedNode, (int)DisplayAction.AskOpen);
            else
                ResizeColumns(lvDevice);
            ResizeColumns(lvReport);
        }

        /// <summary>
        /// Top and bottom dock the action strip. Left and right set its RightToLeft and rebuild the
        /// buttons when the work area is visible. The menu check marks and the ButtonTopAlign and
        /// ButtonLeftAlign flags follow the choice.
        /// </summary>
        private void itmTopAlign_Click(object sender, System.EventArgs e)
        {
            if (sender == itmTopAlign)
            {
                ButtonTopAlign = true;
                itmBottomAlign.Checked = false;
                itmTopAlign.Checked = true;
                tsAction.Dock = DockStyle.Top;
            }
            if (sender == itmBottomAlign)
            {
                ButtonTopAlign = false;
                itmTopAlign.Checked = false;
                itmBottomAlign.Checked = true;
                tsAction.Dock = DockStyle.Bottom;
            }
            if (sender == itmLeftAlign)
            {
                ButtonLeftAlign = true;
                itmRightAlign.Checked = false;
                itmLeftAlign.Checked = true;
                tsAction.RightToLeft = RightToLeft.No;
                if (pnlWorkArea.Visible)
                    FillActionButtonList(tsAction);
            }
            if (sender == itmRightAlign)
            {
                ButtonLeftAlign = false;
                itmLeftAlign.Checked = false;
                itmRightAlign.Checked = true;
                tsAction.RightToLeft = RightToLeft.Yes;
                if (pnlWorkArea.Visible)
                    FillActionButtonList(tsAction);
            }
        }

        /// <summary>
        /// A minimized window's size is not passed to cMain or its Audit. WWidth and WHeight keep
        /// only a size taken in Normal state while FormLoaded is false, so a maximized size is
        /// never stored as the normal size.
        /// </summary>
        private void fMain_Resize(object sender, System.EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                cMain.ParentControlWidth = Width;
                cMain.ParentControlHeight = Height;
                cMain.Audit.ParentControlWidth = Width;
                cMain.Audit.ParentControlHeight = Height;
            }

            if (!FormLoaded && WindowState == FormWindowState.Normal)
            {
                WWidth = this.Width;
                WHeight = this.Height;
            }
        }

        /// <summary>
        /// The splitter that the user drags: it raises SplitterMoving, a move made by code doesn't.
        /// Windows also gives a dragged splitter the focus; Mono doesn't.
        /// </summary>
        object DraggedSplitter;

        private void scMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // A move counts as a drag when this splitter was recorded in DraggedSplitter or has
            // the focus. DraggedSplitter is cleared right away, so one drag is counted only once.
            bool Dragged = sender == DraggedSplitter || ((Control)sender).Focused;
            DraggedSplitter = null;
            if (!FormLoaded)
            {
                // Splitter sizes are saved only when the user drags the splitter. Moves made by
                // code or by layout changes are ignored. The heights are stored as the distance
                // from the bottom edge, for example 600 - 450 = 150.
                if (sender == scMain && Dragged)
                    TreeWidth = scMain.SplitterDistance;
                // The function-pane height is kept separately for each mode: DevFunctionHeight in
                // device mode and NetFunctionHeight otherwise.
                if (sender == scTree && Dragged)
                {
                    if (cGroup.ExchangeMode == 0)
                        DevFunctionHeight = scTree.Height - scTree.SplitterDistance;
                    else
                        NetFunctionHeight = scTree.Height - scTree.SplitterDistance;
                }
                if (sender == scDevice && Dragged)
                    TaskHeight = scDevice.Height - scDevice.SplitterDistance;
                // For scWindow, vertical alignment stores the window's width and horizontal
                // alignment stores its height, each measured from the far edge.
                if (sender == scWindow && Dragged)
                {
                    if (MonitorView.WindowAlign == (int)WindowAlignment.Vertical)
                        MonitorView.WindowWidth = scWindow.Width - scWindow.SplitterDistance;
                    if (MonitorView.WindowAlign == (int)WindowAlignment.Horizontal)
                        MonitorView.WindowHeight = scWindow.Height - scWindow.SplitterDistance;
                }
            }
        }
        /// <summary>
        /// Passes any exception from the monitor worker to Common.ExceptionCommonProc.
        /// </summary>
        private void itmMonitor_Click(object sender, System.EventArgs e)
        {
            try 
            {
                itmMonitor_Click_(sender, e);
            }
            catch (Exception E)
            {
                Common.ExceptionCommonProc(E);
            }
        }
    }
}
