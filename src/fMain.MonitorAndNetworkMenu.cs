/*
 * Drives the main form's monitor pane and the network tree's context menu. One shared click
 * handler works out which monitor command was chosen from the sender. It docks the monitor right
 * or bottom, or hides it. It also registers or clears the exchange-monitor callbacks while holding
 * the lock on cMain.ParentControl, and it saves, clears and filters the list or opens its
 * settings. The network menu shows or hides its items by the selected node's ImageIndex: 0 is
 * where objects are added, 1 is an object and 2–9 are devices. The add, delete, move and property
 * handlers change the model through cGroup, then rebuild or patch tvMain. Node Tags hold model
 * indices as strings, and the tree edits keep them matching sibling positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;


namespace AdminTools
{
  public partial class fMain : Form
  {


    /// <summary>
    /// Shared by menu items, popup items and toolbar buttons. The blocks are independent ifs keyed
    /// on sender, so one click runs only the block whose items include that sender.
    /// </summary>
    private void itmMonitor_Click_(object sender, EventArgs e)
    {

      // Hides the monitor: alignment 0, collapsed Panel2, stopped timer, Save disabled and all
      // exchange callbacks detached.
      if (sender == itmMonitorNone || sender == pitmMonitorClose || sender == tsbMonitorClose)
      {
        MonitorView.WindowAlign = 0;
        itmMonitorNone.Checked = true;
        itmMonitorRight.Checked = false;
        itmMonitorBottom.Checked = false;
        itmMonitorSave.Enabled = false;
        MonitorTimer.Enabled = false;
        scWindow.Panel2Collapsed = true;
        // The ParentControl monitor is held while ExchangeMonitorActive and the callback slots
        // change, so other code locking the same object sees them change together. The lock is
        // skipped when ParentControl is null.
        if (cMain.ParentControl != null) Monitor.Enter(cMain.ParentControl);
        cMain.ExchangeMonitorActive = false;
        // Slots 2–5 are touched only when the active module has a non-negative module, protocol,
        // channel or storage ID. The show path registers the same slots under the same conditions.
        if (cGroup.ActiveModule.ModuleIdx >= 0) cSetting.SetExchangeMonitorCallBack(2, null);
        if (cGroup.ActiveModule.ProtocolID >= 0) cSetting.SetExchangeMonitorCallBack(3, null);
        if (cGroup.ActiveModule.CommChanID >= 0) cSetting.SetExchangeMonitorCallBack(4, null);
        if (cGroup.ActiveModule.StorageID >= 0) cSetting.SetExchangeMonitorCallBack(5, null);
        if (cMain.ParentControl != null) Monitor.Exit(cMain.ParentControl);
      }

      if (sender == itmMonitorRight || sender == itmMonitorBottom)
      {
        // The list uses the form's own font unless the monitor settings supply a custom one. The
        // settings block repeats this choice after OK.
        if (MonitorView.UseDefaultFont)
        {
          lvMonitor.Font = Font;
        }
        else
        {
          lvMonitor.Font = MonitorView.CustomFont;
        }
        scWindow.Panel2Collapsed = false;
        itmMonitorSave.Enabled = true;
        if (sender == itmMonitorRight)
        {
          MonitorView.WindowAlign = 1;
          itmMonitorNone.Checked = false;
          itmMonitorRight.Checked = true;
          itmMonitorBottom.Checked = false;
          // Caps the stored width below the container. For example, a stored width of 1000 in a
          // 900-wide container becomes 300, and the splitter sits at 600.
          if (MonitorView.WindowWidth >= scWindow.Width)
          {
            MonitorView.WindowWidth = (scWindow.Width / 3);
          }
          // SplitterDistance is measured from the left edge, so Panel2 (the monitor) gets
          // WindowWidth pixels.
          scWindow.SplitterDistance = (scWindow.Width - MonitorView.WindowWidth);
          scWindow.Orientation = Orientation.Vertical;
        }
        if (sender == itmMonitorBottom)
        {
          MonitorView.WindowAlign = 2;
          itmMonitorNone.Checked = false;
          itmMonitorRight.Checked = false;
          itmMonitorBottom.Checked = true;
          // Same cap for bottom docking. A stored height at or above the container height is cut
          // to one third of it.
          if (MonitorView.WindowHeight >= scWindow.Height)
          {
            MonitorView.WindowHeight = (scWindow.Height / 3);
          }
          // Measured from the top, so the bottom panel gets WindowHeight pixels.
          scWindow.SplitterDistance = (scWindow.Height - MonitorView.WindowHeight);
          scWindow.Orientation = Orientation.Horizontal;
        }
        // Registers fMonitorCallBack under the lock, then starts the timer once the callbacks are
        // in place.
        if (cMain.ParentControl != null) Monitor.Enter(cMain.ParentControl);
        cMain.ExchangeMonitorActive = true;
        if (cGroup.ActiveModule.ModuleIdx >= 0) cSetting.SetExchangeMonitorCallBack(2, cMain.fMonitorCallBack);
        if (cGroup.ActiveModule.ProtocolID >= 0) cSetting.SetExchangeMonitorCallBack(3, cMain.fMonitorCallBack);
        if (cGroup.ActiveModule.CommChanID >= 0) cSetting.SetExchangeMonitorCallBack(4, cMain.fMonitorCallBack);
        if (cGroup.ActiveModule.StorageID >= 0) cSetting.SetExchangeMonitorCallBack(5, cMain.fMonitorCallBack);
        if (cMain.ParentControl != null) Monitor.Exit(cMain.ParentControl);
        MonitorTimer.Enabled = true;
      }

      if (sender == itmMonitorSave || sender == pitmMonitorSave || sender == tsbMonitorSave)
      {
        // Save does nothing while the monitor is hidden: the hide path disables itmMonitorSave and
        // only the show path enables it. This guard also covers the popup and toolbar Save
        // buttons.
        if (itmMonitorSave.Enabled)
        {
          saveFileDialog.Filter = "(*.txt)|*.txt";
          saveFileDialog.DefaultExt = "*.txt";
          // Suggests a file name built from the current time in a
          // day_month_year_hour_minute_second pattern.
          saveFileDialog.FileName = DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");
          if (saveFileDialog.ShowDialog() == DialogResult.OK)
          {
            SaveMonitorToFile(saveFileDialog.FileName);
          }
          // Clears the shared dialog's name so later uses of saveFileDialog start empty.
          saveFileDialog.FileName = "";
        }
      }

      if (sender == itmMonitorClear || sender == pitmMonitorClear || sender == tsbMonitorClear)
      {
        // The list is cleared under ThreadLockLvMonitor. The timer is paused first and restored to
        // its earlier state, so a hidden monitor stays stopped.
        lock (ThreadLockLvMonitor)
        {
          bool m = MonitorTimer.Enabled;
          if (m)
          {
            // Disabling the timer is done under the ParentControl lock, like the other timer and
            // callback changes.
            if (cMain.ParentControl != null) Monitor.Enter(cMain.ParentControl);
            MonitorTimer.Enabled = false;
            if (cMain.ParentControl != null) Monitor.Exit(cMain.ParentControl);
          }
          lvMonitor.Items.Clear();
          MonitorTimer.Enabled = m;
        }
      }

      if (sender == itmMonitorDeviceActions)
      {
        // Each filter item flips its own check mark and copies the new state into the matching
        // MonitorView flag.
        itmMonitorDeviceActions.Checked = !itmMonitorDeviceActions.Checked;
        MonitorView.ShowDeviceActions = itmMonitorDeviceActions.Checked;
      }

      if (sender == itmMonitorProtocolActions)
      {
        itmMonitorProtocolActions.Checked = !itmMonitorProtocolActions.Checked;
        MonitorView.ShowProtocolActions = itmMonitorProtocolActions.Checked;
      }

      if (sender == itmMonitorCommActions)
      {
        itmMonitorCommActions.Checked = !itmMonitorCommActions.Checked;
        MonitorView.ShowCommActions = itmMonitorCommActions.Checked;
      }

      if (sender == itmMonitorStorageActions)
      {
        itmMonitorStorageActions.Checked = !itmMonitorStorageActions.Checked;
        MonitorView.ShowStorageActions = itmMonitorStorageActions.Checked;
      }

      if (sender == itmMonitorSetting || sender == pitmMonitorSetting || sender == tsbMonitorSetting)
      {
        // Pauses the timer for the modal dialog. It is restored to its earlier state whatever the
        // dialog returns.
        bool m = MonitorTimer.Enabled;
        if (m)
        {
          if (cMain.ParentControl != null) Monitor.Enter(cMain.ParentControl);
          MonitorTimer.Enabled = false;
          if (cMain.ParentControl != null) Monitor.Exit(cMain.ParentControl);
        }
        SettingForm = new fSetting();
        SettingForm.DialogResult = DialogResult.Cancel;
        // Setting type 14 selects the monitor page of fSetting.
        SettingForm.SettingType = 14; // monitor setting
        DialogResult res = SettingForm.ShowDialog(cMain.ParentControl);
        SettingForm = null;
        if (res == DialogResult.OK)
        {
          // After OK the font settings may have changed, so the font is applied again. The list is
          // repainted only when the monitor is shown (WindowAlign 1 or 2).
          if (MonitorView.UseDefaultFont)
          {
            lvMonitor.Font = Font;
          }
          else
          {
            lvMonitor.Font = MonitorView.CustomFont;
          }
          if (MonitorView.WindowAlign > 0)
          {
            lvMonitor.Refresh();
          }
        }
        MonitorTimer.Enabled = m;
      }

    }


    /// <summary>
    /// Runs each time the network context menu opens. It reloads every caption from cConst, copies
    /// it to the tooltip, then shows items by the selected node's ImageIndex. For example, an
    /// object node (1) shows new device, new group device, delete object, move, object properties
    /// and the Excel items. A node with index 0 shows new object and the save/load items.
    /// </summary>
    private void cmNetwork_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
    {
      itmNewObject.Text = cConst.NETWORK_ADD_OBJECT_CAP;
      itmNewObject.ToolTipText = itmNewObject.Text;
      itmNewDevice.Text = cConst.NETWORK_ADD_DEVICE_CAP;
      itmNewDevice.ToolTipText = itmNewDevice.Text;
      itmNewGroupDevice.Text = cConst.NETWORK_ADD_GROUP_DEVICE_CAP;
      itmNewGroupDevice.ToolTipText = itmNewGroupDevice.Text;
      itmDeleteObject.Text = cConst.NETWORK_DELETE_OBJECT_CAP;
      itmDeleteObject.ToolTipText = itmDeleteObject.Text;
      itmDeleteDevice.Text = cConst.NETWORK_DELETE_DEVICE_CAP;
      itmDeleteDevice.ToolTipText = itmDeleteDevice.Text;
      itmMoveUp.Text = cConst.MOVE_UP_CAP;
      itmMoveUp.ToolTipText = itmMoveUp.Text;
      itmMoveDown.Text = cConst.MOVE_DOWN_CAP;
      itmMoveDown.ToolTipText = itmMoveDown.Text;
      itmObjectProperty.Text = cConst.NETWORK_OBJECT_PROPERTY_CAP;
      itmObjectProperty.ToolTipText = itmObjectProperty.Text;
      itmDeviceProperty.Text = cConst.NETWORK_DEVICE_PROPERTY_CAP;
      itmDeviceProperty.ToolTipText = itmDeviceProperty.Text;
      itmSaveNetwork1.Text = cConst.ITM_SAVE_TO_FILE_CAP;
      itmSaveNetwork1.ToolTipText = itmSaveNetwork1.Text;
      itmLoadNetwork1.Text = cConst.ITM_LOAD_FROM_FILE_CAP;
      itmLoadNetwork1.ToolTipText = itmLoadNetwork1.Text;

      // The Excel import/export items and their separator appear only for object nodes.
      bool objectIsSelected = tvMain.SelectedNode.ImageIndex == 1;

      itmNewObject.Visible = tvMain.SelectedNode.ImageIndex == 0;
      itmNewDevice.Visible = tvMain.SelectedNode.ImageIndex == 1;
      itmNewGroupDevice.Visible = tvMain.SelectedNode.ImageIndex == 1;
      itmDeleteObject.Visible = (tvMain.SelectedNode.ImageIndex == 1);
      itmDeleteDevice.Visible = (tvMain.SelectedNode.ImageIndex > 1);
      itmMoveUp.Visible = (tvMain.SelectedNode.ImageIndex >= 1);
      itmMoveDown.Visible = (tvMain.SelectedNode.ImageIndex >= 1);
      itmObjectProperty.Visible = tvMain.SelectedNode.ImageIndex == 1;
      itmDeviceProperty.Visible = (tvMain.SelectedNode.ImageIndex > 1);
      itmSaveNetwork1.Visible = tvMain.SelectedNode.ImageIndex == 0;
      itmLoadNetwork1.Visible = tvMain.SelectedNode.ImageIndex == 0;
      itmNetworkSeparator.Visible = tvMain.SelectedNode.ImageIndex == 1;
      itmNetworkSeparator1.Visible = (tvMain.SelectedNode.ImageIndex >= 1);
      itmNetworkSeparator2.Visible = tvMain.SelectedNode.ImageIndex > 0;
      itmNetworkSeparator3.Visible = tvMain.SelectedNode.ImageIndex == 0;

      separatorExcel.Visible = objectIsSelected;
      itemSaveObjectDevicesToExcel.Visible = objectIsSelected;
      itemLoadObjectDevicesFromExcel.Visible = objectIsSelected;

      // Move up is disabled for the first sibling and move down for the last one. This block reads
      // SelectedNode.Parent, so nodes with ImageIndex 1 or more are expected to have a parent.
      if (tvMain.SelectedNode.ImageIndex >= 1)
      {
        itmMoveUp.Enabled = (tvMain.SelectedNode.Index > 0);
        itmMoveDown.Enabled = (tvMain.SelectedNode.Index < tvMain.SelectedNode.Parent.Nodes.Count - 1);
      }
      // Only for objects: fills the new-device and new-group-device submenus through
      // FillDeviceItemList, with true and false respectively.
      if (tvMain.SelectedNode.ImageIndex == 1)
      {
        FillDeviceItemList(itmNewDevice, true);
        FillDeviceItemList(itmNewGroupDevice, false);
      }
    }


    /// <summary>
    /// Adds an object only when an ImageIndex-0 node is selected and the user's Type is at least 2;
    /// lower types get the access error. On success the whole tree is rebuilt, then the selected
    /// device and the work area are redrawn.
    /// </summary>
    private void itmNewObject_Click(Object sender, System.EventArgs e)
    {
      if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex == 0)
      {
        if (cMain.User.Type >= 2)
        {
          if (cGroup.AddNewObject(cConst.NETWORK_OBJECT_CAP))
          {
            cGroup.FillNetworkTree(tvMain, -1, -1);
            DrawSelectedDevice(tvMain);
            FillNetworkWorkArea(ActiveNode);
          }
        }
        else
        {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                          MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
    }


    private void itmNewDevice_Click(System.Object sender, System.EventArgs e)
    {
      int m = -1;
      int i = -1;
      string moduleFile = "";
      string verDesc = "";
      if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex == 1)
      {
        if (cMain.User.Type >= 2)
        {
          // The clicked submenu item's Tag holds "m.i". The text before the last dot indexes
          // DeviceDllList and the text after it indexes that module's Device list. For example,
          // "3.1" gives m 3 and i 1, while "2.-1" gives i -1, which selects the underscore
          // placeholder for the version description.
          m = int.Parse(((ToolStripMenuItem)sender).Tag.ToString().Substring(0, ((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".")));
          i = int.Parse(((ToolStripMenuItem)sender).Tag.ToString().Substring(((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".")+1, ((ToolStripMenuItem)sender).Tag.ToString().Length-((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".")-1));
          moduleFile = cSetting.DeviceDllList[m].ModuleName;
          if (i >= 0)
          {
            verDesc = cSetting.DeviceDllList[m].Device[i].Desc;
          }
          else
          {
            verDesc = "__________";
          }
          // The object index comes from the selected node's Tag. The menu item's tooltip becomes
          // the new device's caption. The tree is rebuilt only when AddNewDevice reports success.
          if (cGroup.AddNewDevice(int.Parse(tvMain.SelectedNode.Tag.ToString()), moduleFile, verDesc, ((ToolStripMenuItem)sender).ToolTipText))
          {
            cGroup.FillNetworkTree(tvMain, -1, -1);
            DrawSelectedDevice(tvMain);
            FillNetworkWorkArea(ActiveNode);
          }
        }
        else
        {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                          MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
    }


    private void itmNewGroupDevice_Click(System.Object sender, System.EventArgs e)
    {
      int m = -1;
      int i = -1;
      string moduleFile = "";
      string verDesc = "";
      // HelpTopicID is switched for the dialog and restored at the end, including when no object
      // node is selected.
      string oldTopic = HelpTopicID;
      if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex == 1)
      {
        HelpTopicID = cConst.TOPIC_NETWORK_DEVICE_NEW;
        // Same "m.i" Tag parsing as the single-device handler.
        m = int.Parse(((ToolStripMenuItem)sender).Tag.ToString().Substring(0, ((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".")));
        i = int.Parse(((ToolStripMenuItem)sender).Tag.ToString().Substring(((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".") + 1, ((ToolStripMenuItem)sender).Tag.ToString().Length - ((ToolStripMenuItem)sender).Tag.ToString().LastIndexOf(".") - 1));
        moduleFile = cSetting.DeviceDllList[m].ModuleName;
        if (i >= 0)
        {
          verDesc = cSetting.DeviceDllList[m].Device[i].Desc;
        }
        else
        {
          verDesc = "__________";
        }
        // Setting type 10 with DeviceIndex -1 opens fSetting to create a group device under the
        // selected object. The tree is rebuilt only when the dialog returns OK.
        SettingForm = new fSetting();
        SettingForm.DialogResult = DialogResult.Cancel;
        SettingForm.SettingType = 10; // new group device
        SettingForm.NetworkSettingPath = tvMain.SelectedNode.FullPath;
        SettingForm.ObjectIndex = int.Parse(tvMain.SelectedNode.Tag.ToString());
        SettingForm.DeviceIndex = -1; // new device
        SettingForm.DeviceModuleDesc = moduleFile;
        SettingForm.DeviceVersionDesc = verDesc;
        SettingForm.DeviceCaption = ((ToolStripMenuItem)sender).ToolTipText;
        DialogResult res = SettingForm.ShowDialog(this);
        SettingForm = null;
        if (res == DialogResult.OK)
        {
          cGroup.FillNetworkTree(tvMain, -1, -1);
          DrawSelectedDevice(tvMain);
          FillNetworkWorkArea(ActiveNode);
        }
      }
      HelpTopicID = oldTopic;
    }


    /// <summary>
    /// Handles both move up and move down for nodes with ImageIndex 1–9. MoveObject or MoveDevice
    /// reorders the model using the neighbour's index. On success the tree is patched in place
    /// instead of rebuilt: the neighbour is cloned, removed and reinserted on the other side, and
    /// the Tags are swapped so each position keeps its index.
    /// </summary>
    private void itmMoveUp_Click(System.Object sender, System.EventArgs e)
    {
      if (tvMain.SelectedNode.ImageIndex >= 1 && tvMain.SelectedNode.ImageIndex <= 9)
      {
        if (cMain.User.Type >= 2)
        {
          bool m = false;
          if (sender == itmMoveUp && tvMain.SelectedNode.Index > 0)
          {
            if (tvMain.SelectedNode.ImageIndex == 1)
            { // Object
              m = cGroup.MoveObject(int.Parse(tvMain.SelectedNode.Tag.ToString()), int.Parse(tvMain.SelectedNode.PrevNode.Tag.ToString()));
            }
            if (tvMain.SelectedNode.ImageIndex > 1)
            { // Device
              m = cGroup.MoveDevice(int.Parse(tvMain.SelectedNode.Parent.Tag.ToString()), int.Parse(tvMain.SelectedNode.Tag.ToString()), int.Parse(tvMain.SelectedNode.PrevNode.Tag.ToString()));
            }
            if (m)
            {
              // Move up trace: the selected node is at index 2 with Tag "2" and the previous node
              // has Tag "1". The selected node takes Tag "1" and the clone gets "2". Removing the
              // previous node shifts the selected node to index 1, and the clone goes back in at
              // index 2. The neighbour's expanded state is carried over to the clone.
              string t = tvMain.SelectedNode.Tag.ToString();
              int ii = tvMain.SelectedNode.Index;
              bool expand = tvMain.SelectedNode.PrevNode.IsExpanded;
              TreeNode p = tvMain.SelectedNode.Parent;
              TreeNode n = (TreeNode)tvMain.SelectedNode.PrevNode.Clone();
              tvMain.SelectedNode.Tag = tvMain.SelectedNode.PrevNode.Tag;
              n.Tag = t;
              tvMain.SelectedNode.PrevNode.Remove();
              // After the removal, ii equals the sibling count when the selected node was last, so
              // the clone is appended rather than inserted.
              if (ii == p.Nodes.Count)
              {
                p.Nodes.Add(n);
              }
              else
              {
                p.Nodes.Insert(ii, n);
              }
              if (expand)
              {
                p.Nodes[ii].Expand();
              }
            }
          }
          if (sender == itmMoveDown && tvMain.SelectedNode.Index < tvMain.SelectedNode.Parent.Nodes.Count - 1)
          {
            if (tvMain.SelectedNode.ImageIndex == 1)
            { // Object
              m = cGroup.MoveObject(int.Parse(tvMain.SelectedNode.Tag.ToString()), int.Parse(tvMain.SelectedNode.NextNode.Tag.ToString()));
            }
            if (tvMain.SelectedNode.ImageIndex > 1)
            { // Device
              m = cGroup.MoveDevice(int.Parse(tvMain.SelectedNode.Parent.Tag.ToString()), int.Parse(tvMain.SelectedNode.Tag.ToString()), int.Parse(tvMain.SelectedNode.NextNode.Tag.ToString()));
            }
            if (m)
            {
              // Move down trace: the selected node is at ii and its next sibling is removed. The
              // clone is inserted at ii, which pushes the selected node to ii+1. The swapped Tags
              // again match the new positions.
              string t = tvMain.SelectedNode.Tag.ToString();
              int ii = tvMain.SelectedNode.Index;
              bool expand = tvMain.SelectedNode.NextNode.IsExpanded;
              TreeNode p = tvMain.SelectedNode.Parent;
              TreeNode n = (TreeNode)tvMain.SelectedNode.NextNode.Clone();
              tvMain.SelectedNode.Tag = tvMain.SelectedNode.NextNode.Tag;
              n.Tag = t;
              tvMain.SelectedNode.NextNode.Remove();
              p.Nodes.Insert(ii, n);
              if (expand)
              {
                p.Nodes[ii].Expand();
              }
            }
          }
        }
        else
        {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                          MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
      // Runs in every case, even when nothing moved, so views are refreshed for the current
      // selection through the AfterSelect handler. DoEvents then processes pending UI messages.
      tvMain_AfterSelect_(tvMain, null);
      Application.DoEvents();
    }

    private void itmDeleteObject_Click(System.Object sender, System.EventArgs e)
    {
      if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex == 1)
      {
        if (cMain.User.Type >= 2)
        {
          if (MessageBox.Show(cConst.NETWORK_OBLECT_DELETE_QUESTION, cConst.WARNING_CAPTION, 
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // Tags after the removed object are decremented because the model's later indices
            // shift down by one. For example, deleting "1" from "0","1","2","3" turns "2","3" into
            // "1","2". The loop runs before Remove because it reads the selected node's Index and
            // Parent.
            if (cGroup.DeleteObject(int.Parse(tvMain.SelectedNode.Tag.ToString())))
            {
              for (int j = tvMain.SelectedNode.Index + 1; j < tvMain.SelectedNode.Parent.Nodes.Count; j++)
              {
                tvMain.SelectedNode.Parent.Nodes[j].Tag = (int.Parse(tvMain.SelectedNode.Parent.Nodes[j].Tag.ToString()) - 1).ToString();
              }
              tvMain.SelectedNode.Remove();
              tvMain.Focus();
            }
          }
        }
        else
        {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                          MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
    }

    private void itmDeleteDevice_Click(System.Object sender, System.EventArgs e)
    {
      if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex > 1 && tvMain.SelectedNode.ImageIndex <= 9)
      {
        if (cMain.User.Type >= 2)
        {
          if (MessageBox.Show(cConst.NETWORK_DEVICE_DELETE_QUESTION, cConst.WARNING_CAPTION, 
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // Same index repair for devices. The object index comes from the parent node's Tag and
            // only the device's later siblings are renumbered.
            if (cGroup.DeleteDevice(int.Parse(tvMain.SelectedNode.Parent.Tag.ToString()), int.Parse(tvMain.SelectedNode.Tag.ToString())))
            {
              for (int j = tvMain.SelectedNode.Index + 1; j < tvMain.SelectedNode.Parent.Nodes.Count; j++)
              {
                tvMain.SelectedNode.Parent.Nodes[j].Tag = (int.Parse(tvMain.SelectedNode.Parent.Nodes[j].Tag.ToString()) - 1).ToString();
              }
              tvMain.SelectedNode.Remove();
              tvMain.Focus();
            }
          }
        }
        else
        {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                          MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// Opens fSetting for the selected object (type 8, DeviceIndex -1) or device (type 9). On OK
    /// the node text is re-read from cGroup.Network, so a renamed caption shows without rebuilding
    /// the tree.
    /// </summary>
    private void itmNetworkProperty_Click(System.Object sender, System.EventArgs e)
    {
      string oldTopic = HelpTopicID;
      if (tvMain.SelectedNode != null)
      {
        // Object
        if (tvMain.SelectedNode.ImageIndex == 1)
        {
          HelpTopicID = cConst.TOPIC_NETWORK_OBJECT;
          SettingForm = new fSetting();
          SettingForm.DialogResult = DialogResult.Cancel;
          SettingForm.SettingType = 8; // network object 
          SettingForm.NetworkSettingPath = tvMain.SelectedNode.FullPath;
          SettingForm.ObjectIndex = int.Parse(tvMain.SelectedNode.Tag.ToString());
          SettingForm.DeviceIndex = -1;
          DialogResult res = SettingForm.ShowDialog(this);
          SettingForm = null;
          if (res == DialogResult.OK)
          {
            tvMain.SelectedNode.Text = cGroup.Network.Objects[int.Parse(tvMain.SelectedNode.Tag.ToString())].Caption;
          }
        }
        // Device
        if (tvMain.SelectedNode.ImageIndex >= 2 && tvMain.SelectedNode.ImageIndex <= 9)
        {
          HelpTopicID = cConst.TOPIC_NETWORK_DEVICE;
          SettingForm = new fSetting();
          SettingForm.DialogResult = DialogResult.Cancel;
          SettingForm.SettingType = 9; // network device
          SettingForm.NetworkSettingPath = tvMain.SelectedNode.FullPath;
          SettingForm.ObjectIndex = int.Parse(tvMain.SelectedNode.Parent.Tag.ToString());
          SettingForm.DeviceIndex = int.Parse(tvMain.SelectedNode.Tag.ToString());
          DialogResult res = SettingForm.ShowDialog(this);
          SettingForm = null;
          if (res == DialogResult.OK)
          {
            tvMain.SelectedNode.Text = cGroup.Network.Objects[int.Parse(tvMain.SelectedNode.Parent.Tag.ToString())].Devices[int.Parse(tvMain.SelectedNode.Tag.ToString())].Caption;
            // A device edited while the active node belongs to tvFunction also has its work area
            // refilled.
            if (ActiveNode.TreeView == tvFunction)
            {
              FillDeviceWorkArea(ActiveNode, 1);
            }
          }
        }
      }
      HelpTopicID = oldTopic;
    }


    /// <summary>
    /// Requires a user Type of at least 2. Before writing, device parameters are saved, device DLLs
    /// freed and parameters cleared. Save failure shows an error but does not stop the next step.
    /// </summary>
    private void itmSaveNetwork_Click(object sender, System.EventArgs e)
    {
      if (cMain.User.Type >= 2)
      {
        saveFileDialog.Filter = cConst.NETWORK_FILE_FILTER_CAP + " " + cConst.NETWORK_FILE_FILTER;
        saveFileDialog.DefaultExt = "*.dnw";
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          cMain.SaveDeviceParameters();
          cMain.FreeDeviceDll();
          cMain.ClearDeviceParameters();
          if (!cGroup.SaveNetwork(saveFileDialog.FileName))
          {
            MessageBox.Show(cConst.NETWORK_SAVE_SETTING_ERROR, cConst.ERROR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
          // The current exchange mode is applied again. The mode item's check is cleared first,
          // then its click handler runs as if the item were clicked.
          if (cGroup.ExchangeMode == 0)
          {
            itmDeviceMode.Checked = false;
            itmExchangeMode_Click_(itmDeviceMode, null);
          }
          if (cGroup.ExchangeMode == 1)
          {
            itmNetworkMode.Checked = false;
            itmExchangeMode_Click_(itmNetworkMode, null);
          }
        }
      }
      else
      {
        MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }

    private void itmLoadNetwork_Click(object sender, System.EventArgs e)
    {
      // Users below Type 2 get the access error and nothing else runs.
      if (cMain.User.Type < 2)
      {
        MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        return;
      }
      openFileDialog.Multiselect = false;
      openFileDialog.Filter = cConst.NETWORK_FILE_FILTER_CAP + " " + cConst.NETWORK_FILE_FILTER;
      openFileDialog.DefaultExt = "*.dnw";
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        if (MessageBox.Show(cConst.NETWORK_LOAD_QUESTION, cConst.WARNING_CAPTION,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        {
          cMain.SaveDeviceParameters();
          cMain.FreeDeviceDll();
          cMain.ClearDeviceParameters();
          // The current network is written to tmpNetwork.dnw in TMP_FOLDER before the chosen file
          // is loaded. CreateDirectory makes sure the folder exists and does nothing if it is
          // already there.
          Directory.CreateDirectory(cMain.TMP_FOLDER);
          cGroup.SaveNetwork(cMain.TMP_FOLDER + "tmpNetwork.dnw");
          // Device support is checked only after a successful load. A failed load shows an error
          // instead.
          if (cGroup.LoadNetwork(openFileDialog.FileName))
          {
            cGroup.CheckNetworkDeviceSupport();
          }
          else
          {
            MessageBox.Show(cConst.NETWORK_LOAD_SETTING_ERROR, cConst.ERROR_CAPTION, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
          // As after saving, the current exchange mode is applied again whether or not the load
          // succeeded.
          if (cGroup.ExchangeMode == 0)
          {
            itmDeviceMode.Checked = false;
            itmExchangeMode_Click_(itmDeviceMode, null);
          }
          if (cGroup.ExchangeMode == 1)
          {
            itmNetworkMode.Checked = false;
            itmExchangeMode_Click_(itmNetworkMode, null);
          }
        }
      }
    }

  }

}
