/*
 * Shows the tasks of the chosen module version in a list view and runs every menu item, toolbar
 * button and list activation through one click handler, which picks its action by comparing the
 * sender with each control. FillTaskList stores the module index, version index and execute flag
 * in fields, and the handlers reuse them to index cSetting.DeviceDllList. So FillTaskList must run
 * with valid indices before any command that touches a task. Each list item's Tag holds its
 * position in cTask.Tasks as a string, which is how a selected row maps back to a task. Handlers
 * that change tasks call FillTaskList again to rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Runtime.InteropServices;    // for Marshal
using System.Collections;		// Для HashTable
using System.Xml.Linq;					// Для XDocument, XElement


namespace AdminTools
  {
  /// <summary>
  /// Вкладка "Задачи"
  /// </summary>
  public partial class ucTask : UserControl
    {
    #region Свойства и методы для работы с вкладкой
    /// <summary>
    /// Holds the property dialog only while it is open; it is set back to null as soon as
    /// ShowDialog returns.
    /// </summary>
    private fTask TasksForm = null;                         // Форма свойств задачи
    /// <summary>
    /// Copied from FillTaskList; it decides whether state icons and the execute commands are shown,
    /// and is passed back unchanged whenever a handler refills the list.
    /// </summary>
    private bool EnableExecute;                             // Допустимость выполнения задания
    /// <summary>
    /// -1 means no module chosen; FillTaskList stores whatever it gets, even out-of-range values,
    /// and then shows an empty list with no toolbar.
    /// </summary>
    private int ModuleIdx = -1;                             // Индекс в списке модулей
    private int VersionIdx = -1;                            // Индекс в списке версий модуля
    /// <summary>
    /// Signature of the callback run after each execution pass.
    /// </summary>
    public delegate void fUpdateConnectionState();          // Делегат для класса вызывающего задание
    /// <summary>
    /// Optional; every execute branch checks it for null before calling it.
    /// </summary>
    public fUpdateConnectionState UpdateConnectionState;    // Ссылка на делегат обновления состояния задания  
     /// <summary>
    /// Конструктор - создание нового экземпляра класса ucTask
    /// </summary>
    public ucTask()
      {
      // Builds the controls; their designer captions are overwritten by FillTaskList.
      InitializeComponent();
      }

    /// <summary>
    /// Функция заполнения вкладки списком задач
    /// </summary>
    /// <param name = "ModuleIndex">Индекс в списке модулей</param>
    /// <param name = "VersionIndex">Индекс в списке версий модуля</param>
    /// <param name = "ReloadFromFiles">Флаг перезагрузки списка задач из файлов</param>
    /// <param name = "EnableExecuteAction">Флаг допустимости выполнения задачи</param>
    public void FillTaskList(int ModuleIndex = -1, int VersionIndex = -1, 
                          bool ReloadFromFiles = false, bool EnableExecuteAction = false)
      {
      // Stored before the range check below, so later handlers see these values even when the list
      // was left empty.
      ModuleIdx = ModuleIndex;
      VersionIdx = VersionIndex;
      EnableExecute = EnableExecuteAction;
      // Заполнение вкладки Задачи
      itmExecuteTask.Text = cConst.ITM_EXECUTETASK_CAP; itmExecuteTask.ToolTipText = itmExecuteTask.Text;
      // Only the cycle item gets its tooltip copied here; the no-stop item receives text but no
      // tooltip.
      itmExecuteTaskCycle.Text = cConst.EXECUTE_TASK_CYCLE_CAP; itmExecuteTaskNoStop.Text = cConst.EXECUTE_TASK_NOSTOP_CAP; itmExecuteTaskCycle.ToolTipText = itmExecuteTaskCycle.Text;
      itmNewTask.Text = cConst.ITM_NEWTASK_CAP; itmNewTask.ToolTipText = itmNewTask.Text;
      itmDeleteTask.Text = cConst.ITM_DELETETASK_CAP; itmDeleteTask.ToolTipText = itmDeleteTask.Text;
      itmEditTask.Text = cConst.ITM_EDITTASK_CAP; itmEditTask.ToolTipText = itmEditTask.Text;
      itmSaveTask.Text = cConst.ITM_SAVE_TO_FILE_CAP; itmSaveTask.ToolTipText = itmSaveTask.Text;
      itmLoadTask.Text = cConst.ITM_LOAD_FROM_FILE_CAP; itmLoadTask.ToolTipText = itmLoadTask.Text;
      // The toolbar tooltips copy the menu tooltips, so the menu lines above must run first.
      tsbExecuteTask.Text = cConst.TSB_EXECUTETASK_CAP; tsbExecuteTask.ToolTipText = itmExecuteTask.ToolTipText;
      tsbNewTask.Text = cConst.TSB_NEWTASK_CAP; tsbNewTask.ToolTipText = itmNewTask.ToolTipText;
      tsbDeleteTask.Text = cConst.TSB_DELETETASK_CAP; tsbDeleteTask.ToolTipText = itmDeleteTask.ToolTipText;
      tsbEditTask.Text = cConst.PROPERTY_CAP; tsbEditTask.ToolTipText = itmEditTask.ToolTipText;
      tsbSaveTask.Text = cConst.TSB_SAVETASK_CAP; tsbSaveTask.ToolTipText = itmSaveTask.ToolTipText;
      tsbLoadTask.Text = cConst.TSB_LOADTASK_CAP; tsbLoadTask.ToolTipText = itmLoadTask.ToolTipText;
      lvTask.Columns[0].Text = cConst.TASK_NAME_CAP;
      lvTask.Columns[1].Text = cConst.TASK_DESC_CAP;
      // Cleared in every case, so an invalid module or version leaves the list empty.
      lvTask.Items.Clear();
      // Both indices must fall inside their arrays; for example ModuleIndex 1 with two modules
      // passes only if that module has more than VersionIndex devices.
      if ((ModuleIndex >= 0) && (ModuleIndex < cSetting.DeviceDllList.Length) && (VersionIndex >= 0) && (VersionIndex < cSetting.DeviceDllList[ModuleIndex].Device.Length))
        {
        Cursor.Current = Cursors.WaitCursor;
        // Without ReloadFromFiles the list is built from the cTask.Tasks already in memory.
        if(ReloadFromFiles) cTask.LoadTaskListFromFiles(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc);
        // State icons appear only when execution is allowed.
        if(EnableExecute) lvTask.StateImageList = imgTaskState; else lvTask.StateImageList = null;
        for (int Idx = 0; Idx < cTask.Tasks.Length; Idx++)
          {
          ListViewItem ListItem = new ListViewItem();
          // Index saved as text; handlers parse it back with Int32.Parse, so it stays valid only
          // while cTask.Tasks keeps the same order.
          ListItem.Tag = Idx.ToString();
          ListItem.Text = cTask.Tasks[Idx].Caption;
          ListItem.SubItems.Add(cTask.Tasks[Idx].Description);
          // The numeric value of the task's RequestType picks the image from the state list.
          ListItem.ImageIndex = 0; ListItem.StateImageIndex = (int)cTask.Tasks[Idx].RequestType;
          // Starts at 1 so the caption keeps its normal color and only the description is grayed.
          for (int j = 1; j < ListItem.SubItems.Count; j++) ListItem.SubItems[j].ForeColor = SystemColors.GrayText;
          lvTask.Items.Add(ListItem); 
          }
        // Hiding the execute button also blocks the three run branches, since each of them tests
        // tsbExecuteTask.Visible.
        tsbExecuteTask.Visible = EnableExecute; tsTaskSeparator1.Visible = EnableExecute; itmExecuteTask.Visible = EnableExecute;
        itmExecuteTaskCycle.Visible = EnableExecute; itmExecuteTaskNoStop.Visible = EnableExecute; itmTaskSeparator1.Visible = EnableExecute;
        Cursor.Current = Cursors.Default;

        // Sending the toolbar to the back makes it dock first at the bottom, so the filled list
        // takes only the remaining space.
        lvTask.ContextMenuStrip = cmTasks; tsTasks.Visible = true; tsTasks.SendToBack();

        // Модификация вида в зависимости от текущего вида вкладки
        switch (fMain.DeviceView)
          {
            // View codes 0 to 4 map to Tile, LargeIcon, SmallIcon, List and Details; any other
            // code falls back to Tile.
            case 0: lvTask.View = View.Tile; break;
            case 1: lvTask.View = View.LargeIcon; break;
            case 2: lvTask.View = View.SmallIcon; break;
            case 3: lvTask.View = View.List; break;
            case 4: lvTask.View = View.Details; break;
            default: lvTask.View = View.Tile; break;
          }
        // ResizeColumns chooses its mode from fMain.DeviceView, not from lvTask.View.
        ResizeColumns(lvTask);
        // Called directly with a null argument to bring the toolbar buttons in line with the empty
        // selection after the rebuild.
        lvTask_SelectedIndexChanged(lvTask, null);
        }
      else
        {
        // No valid version: no context menu and no toolbar.
        lvTask.ContextMenuStrip = null; tsTasks.Visible = false;
        }
      }


    /// <summary>
    /// Функция изменения способа представления списка задач
    /// </summary>
    /// <param name = "NewView">Новый вид представления</param>
    public void ChangeViewType(View NewView)
      {
     // Column widths are then set by ResizeColumns from fMain.DeviceView, so they follow that
     // setting even when it differs from NewView.
     lvTask.View = NewView;
     ResizeColumns(lvTask);
      }

    /// <summary>
    /// Функция позволяет определить ширину колонок в ListView по максимальному содержимому
    /// </summary>
    /// <param name = "listView">ListView для которого выполняется определение ширины колонок</param>
    private void ResizeColumns(ListView listView)
      {
      // Text widths are measured with a Graphics object created from this control's window handle.
      double width = 0, subWidth = 0;
      Graphics g = Graphics.FromHwnd(this.Handle);

      // В режиме детализации
      if (fMain.DeviceView == 4)
        {
        // Details mode: each column gets the widest of its header text and the text of every cell
        // in that column.
        listView.FullRowSelect = true;
        for (int icol = 0; icol < listView.Columns.Count; icol++)
          {
          width = 0;
          // Empty texts are not measured and count as zero width.
          if (listView.Columns[icol].Text != "")
            width = g.MeasureString(listView.Columns[icol].Text,
                                      listView.Font).Width;

          for (int i = 0; i < listView.Items.Count; i++)
            {
            subWidth = 0;
            // Rows with fewer subitems than the column index are skipped for that column.
            if (listView.Items[i].SubItems.Count > icol)
              {
              if (listView.Items[i].SubItems[icol].Text != "")
                subWidth = g.MeasureString(listView.Items[i].SubItems[icol].Text,
                                           listView.Font).Width;
              if (subWidth > width) width = subWidth;
              }
            }
          // Дополняем для первой колонки отступом для иконки и еще 10 пикселей,
          // для остальных - 15
          if (icol == 0)
            {
              // Room for the small icon plus 10 pixels; with 16-pixel icons, a 16-pixel state list
              // and a widest text of 120, the width becomes 120 + 26 + 16 = 162.
              width += (listView.SmallImageList.ImageSize.Width + 10);
            if (listView.StateImageList != null) width += listView.StateImageList.ImageSize.Width;
            }
          else width += 15;
          // The fractional measured width is truncated to whole pixels.
          listView.Columns[icol].Width = (int)width;
          }
        }
      else  // в других режимах (в колонках текст переносится)
        {
        // Other views: only the first column is sized, from the header and the item captions;
        // descriptions are ignored.
        listView.FullRowSelect = false;
        width = 0;
        if (listView.Columns[0].Text != "")
          width = g.MeasureString(listView.Columns[0].Text, listView.Font).Width;
        for (int i = 0; i < listView.Items.Count; i++)
          {
          subWidth = 0;
          if (listView.Items[i].Text != "")
            subWidth = g.MeasureString(listView.Items[i].Text,
                                               listView.Font).Width;
          if (subWidth > width) width = subWidth;
          }
        // Same icon padding as the first column in Details mode.
        width += (listView.SmallImageList.ImageSize.Width + 10);
        if (listView.StateImageList != null) width += listView.StateImageList.ImageSize.Width;
        listView.Columns[0].Width = (int)width;
        }
      }
    #endregion


    #region Меню и кнопки вкладки
    /// <summary>
    /// Функция обработки события открытия контекстного меню
    /// </summary>
    /// <param name = "sender">Объект меню</param>
    /// <param name = "e">EventArgs</param>
    private void cmTasks_Opened(object sender, EventArgs e)
      {
      // Add and load are allowed only with no selection, edit and save only with exactly one
      // selected task, and execute or delete with at least one.
      itmNewTask.Enabled = lvTask.SelectedItems.Count == 0;
      itmExecuteTask.Enabled = (lvTask.SelectedItems.Count > 0);
      itmExecuteTaskCycle.Enabled = (lvTask.SelectedItems.Count > 0);
      itmExecuteTaskNoStop.Enabled = (lvTask.SelectedItems.Count > 0);
      itmDeleteTask.Enabled = (lvTask.SelectedItems.Count > 0);
      itmEditTask.Enabled = (lvTask.SelectedItems.Count == 1);
      itmSaveTask.Enabled = (lvTask.SelectedItems.Count == 1);
      itmLoadTask.Enabled = (lvTask.SelectedItems.Count == 0);

      }

    /// <summary>
    /// Обработчик событий выполнения задачи для вкладки Задачи
    /// </summary>
    /// <param name = "sender">Объект контекстного меню</param>
    /// <param name = "e">EventArgs</param>
    private void itmExecuteTask_Click(object sender, EventArgs e)
      {
      // Any exception raised while handling a command goes to Common.ExceptionCommonProc instead
      // of leaving the event handler.
      try
        {
        ExecuteTaskStart(sender);           
        }
      catch (Exception ex)
        {
        Common.ExceptionCommonProc(ex);
        }
      }
    private void ExecuteTaskStart(object sender)
      {
      int Idx;
     int ExecuteResult = 0;

      // A nonzero cMain.RequestType blocks every command here; each run branch sets it back to 0
      // when it ends.
      if (cMain.RequestType != 0) return;

      // Выполнение задачи
      if ((sender == itmExecuteTask) || (sender == tsbExecuteTask))
        {
        // Needs execution to be allowed and at least one selected task; the confirmation is asked
        // once for the whole selection.
        if(tsbExecuteTask.Visible && (lvTask.SelectedItems.Count > 0))
          {
          if (MessageBox.Show(cConst.TASK_EXECUTE_QUESTION, cConst.INFO_CAPTION,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
            for (int i = 0; i < lvTask.SelectedItems.Count; i++)
              {
              // The row shows the progress icon while its task runs.
              lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtProgressLock;
              ExecuteResult = cTask.ExecuteTask(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, Int32.Parse(lvTask.SelectedItems[i].Tag.ToString()), true);
              // A nonzero RequestType after the call means the run continues: the result picks the
              // task's own icon or the failure icon. Zero restores the icon and stops the loop.
              if (cMain.RequestType != 0)
                {
                if (ExecuteResult == 0) lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;
                else
                  {
                  lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtRequestFailed;
                  // No continue question after the last selected task, because nothing is left to
                  // run.
                  if (i < (lvTask.SelectedItems.Count - 1))
                    if (MessageBox.Show(cConst.TASK_EXECUTE_CONTINUE_QUESTION, cConst.WARNING_CAPTION,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1) != DialogResult.Yes) break;
                  }
                }
              else 
                {
                lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;    
                break;
                }

              }
            // Resetting to 0 after the callback keeps the check at the top of this method from
            // blocking later commands.
            if (UpdateConnectionState != null) UpdateConnectionState();
            cMain.RequestType = 0;
            }
          }
        }
      // The cycle mode exists only as a menu item. It repeats full passes over the selection as
      // long as RequestType stays nonzero, so only a RequestType of 0 ends it; failed tasks only
      // change their icon.
      if ((sender == itmExecuteTaskCycle) && (tsbExecuteTask.Visible) && (lvTask.SelectedItems.Count > 0) && (MessageBox.Show(cConst.TASK_EXECUTE_QUESTION, cConst.INFO_CAPTION,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button1) == DialogResult.Yes))
        {
          do
          {
            for (int i = 0; i < lvTask.SelectedItems.Count; i++)
            {
              lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtProgressLock;
              ExecuteResult = cTask.ExecuteTask(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, Int32.Parse(lvTask.SelectedItems[i].Tag.ToString()), false);
              if (cMain.RequestType != 0)
              {
                if (ExecuteResult == 0) lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;
                else lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtRequestFailed;
              }
              else
              {
                lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;
                break;
              }
            }
            // Runs after every pass, not once at the end.
            if (UpdateConnectionState != null) UpdateConnectionState();
          } while (cMain.RequestType != 0);
          cMain.RequestType = 0;
        }
      // Single pass like the first mode, but a failure marks the row and moves on without asking.
      if ((sender == itmExecuteTaskNoStop) && (tsbExecuteTask.Visible) && (lvTask.SelectedItems.Count > 0) && (MessageBox.Show(cConst.TASK_EXECUTE_QUESTION, cConst.INFO_CAPTION,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button1) == DialogResult.Yes))
        {
        for (int i = 0; i < lvTask.SelectedItems.Count; i++)
          {
          lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtProgressLock;
          ExecuteResult = cTask.ExecuteTask(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, Int32.Parse(lvTask.SelectedItems[i].Tag.ToString()), false);
          if (cMain.RequestType != 0)
            {
            if (ExecuteResult == 0) lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;
            else lvTask.SelectedItems[i].StateImageIndex = (int)TCPConnect.RequestTypes.rtRequestFailed;
            }
          else
            {
            lvTask.SelectedItems[i].StateImageIndex = (int)cTask.Tasks[Int32.Parse(lvTask.SelectedItems[i].Tag.ToString())].RequestType;
            break;
            }
          }
        if (UpdateConnectionState != null) UpdateConnectionState();
        cMain.RequestType = 0;
        }


      if ((sender == itmNewTask) || (sender == tsbNewTask))
        {
        // Adding, deleting and editing need a user type of at least 2; lower types get an access
        // error. Save and load do not check this.
        if (cMain.User.Type >= 2)
          {
          // The new task is shown by refilling from memory, without rereading the files.
          if (cTask.AddNewTask(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, cConst.TASK_CAPTION) == true) FillTaskList(ModuleIdx, VersionIdx, false, EnableExecute);
          }
        else
          {
          MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error,
                         MessageBoxDefaultButton.Button1);
          }
        }
      if ((sender == itmDeleteTask) || (sender == tsbDeleteTask))
        {
          if (lvTask.SelectedItems.Count > 0)
          {
           if (cMain.User.Type >= 2)
             {
             if (MessageBox.Show(cConst.TASK_DELETE_QUESTION, cConst.WARNING_CAPTION,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                  MessageBoxDefaultButton.Button1) == DialogResult.Yes)
               {
               // Each task is deleted by its file name, read through the Tag index; the refill
               // below rereads the files because cTask.Tasks no longer matches the old indices.
               for (Idx = 0; Idx < lvTask.SelectedItems.Count; Idx++)
                 {
                 cTask.DeleteTask(cTask.Tasks[Int32.Parse(lvTask.SelectedItems[Idx].Tag.ToString())].FileName);
                 Application.DoEvents();
                 }
                FillTaskList(ModuleIdx, VersionIdx, true, EnableExecute);
                }
             }
           else
             {
             MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
             }
            }
        }
      // A sender of lvTask comes from ItemActivate, so activating a row opens its properties when
      // exactly one task is selected.
      if ((sender == itmEditTask) || (sender == tsbEditTask) || (sender == lvTask))
        {
        if (lvTask.SelectedItems.Count == 1)
          {
          if (cMain.User.Type >= 2)
            {
            // The selected task's settings are loaded before the dialog, which is filled from the
            // stored module and version indices.
            if (cTask.LoadTaskSettingFromFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, Int32.Parse(lvTask.SelectedItems[0].Tag.ToString()), false, "") == true)
              {
              // The help topic is switched for the dialog and restored afterwards.
              String TempStr = fMain.HelpTopicID;
              fMain.HelpTopicID = cConst.TOPIC_TASK_PROPERTY;
              TasksForm = new fTask();
              TasksForm.FillFields(ModuleIdx, VersionIdx);
              // Starts as Cancel, so closing the dialog any other way does not reload the list.
              TasksForm.DialogResult = DialogResult.Cancel;
              DialogResult res = TasksForm.ShowDialog(this);
              TasksForm = null;
              if (res == DialogResult.OK) FillTaskList(ModuleIdx, VersionIdx, true, EnableExecute);
              // Runs after the dialog whether it was confirmed or not.
              cMain.AllStructInit();
              fMain.HelpTopicID = TempStr;
              }
            else
              {
              MessageBox.Show(cConst.TASK_LOAD_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK,
                              MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              }
            }
          else
            {
            MessageBox.Show(cConst.ACCESS_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error,
                           MessageBoxDefaultButton.Button1);
            }
          }
        }
      if ((sender == itmSaveTask) || (sender == tsbSaveTask))
        {
        if ((lvTask.SelectedItems.Count == 1))
          {
          // SaveTaskSettingToFile gets no task index, so the selected task is loaded first and
          // that loaded state is what gets written.
          if (cTask.LoadTaskSettingFromFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, Int32.Parse(lvTask.SelectedItems[0].Tag.ToString()), false, "") == true)
            {
            // Filter and extension replace the designer values each time the dialog opens.
            saveFileDialog.Filter = cConst.TASK_FILE_FILTER_CAP + " " + cConst.TASK_FILE_FILTER;
            saveFileDialog.DefaultExt = "*.tks";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
              {
              if (cTask.SaveTaskSettingToFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, saveFileDialog.FileName) == false)
                {
                MessageBox.Show(cConst.TASK_SAVE_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
              }
            }
          else
            {
            MessageBox.Show(cConst.TASK_LOAD_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                  MessageBoxDefaultButton.Button1);
            }
          }
        }
      if ((sender == itmLoadTask) || (sender == tsbLoadTask))
        {
        bool ErrFound = false;
        // Each chosen file is read with index -1 and the true flag, saved under the file name in
        // cTask.ActiveTask.Desc, then the task list is reread. The first failure shows a message
        // and stops; files handled before it stay imported.
        openFileDialog.Multiselect = true;
        openFileDialog.Filter = cConst.TASK_FILE_FILTER_CAP + " " + cConst.TASK_FILE_FILTER;
        openFileDialog.DefaultExt = "*.tks";
        if (openFileDialog.ShowDialog() == DialogResult.OK)
          {
          Idx = 0;
          while ((Idx < openFileDialog.FileNames.Length) && (ErrFound == false))
            {
            if (cTask.LoadTaskSettingFromFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, -1, true, 
              openFileDialog.FileNames[Idx]) == true)
              {
              if (cTask.SaveTaskSettingToFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, cTask.ActiveTask.Desc.FileName) == false)
                {
                MessageBox.Show(cConst.TASK_SAVE_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                ErrFound = true;
                }
              else
                {
                cTask.LoadTaskListFromFiles(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc);
                Application.DoEvents();
                }
              }
            else
              {
              MessageBox.Show(cConst.TASK_LOAD_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
              ErrFound = true;
              }
            Idx++;
            }
          }
        // The list is refilled from memory even when the dialog was cancelled.
        FillTaskList(ModuleIdx, VersionIdx, false, EnableExecute);
        }
      }


    /// <summary>
    /// Обработчик события изменения выделенного элемента для ListView
    /// </summary>
    /// <param name = "sender">Объект ListView</param>
    /// <param name = "e">EventArgs</param>
    private void lvTask_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Same selection rules as the context menu; the toolbar has no cycle or no-stop button.
      tsbNewTask.Enabled = lvTask.SelectedItems.Count == 0;
      tsbExecuteTask.Enabled = (lvTask.SelectedItems.Count > 0);
      tsbDeleteTask.Enabled = (lvTask.SelectedItems.Count > 0);
      tsbEditTask.Enabled = (lvTask.SelectedItems.Count == 1);
      tsbSaveTask.Enabled = (lvTask.SelectedItems.Count == 1);
      tsbLoadTask.Enabled = (lvTask.SelectedItems.Count == 0);
      }

    #endregion
    }
  }
