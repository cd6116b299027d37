/*
 * Edits the general description of one action in the active task: its caption, execute type and
 * delay after execution. FillFields loads captions from cConst and, for a known action type,
 * copies the stored values from the matching array in cTask.ActiveTask.Actions into the controls.
 * It also remembers the type and index it loaded. ApplySetting writes the controls back into the
 * same array element, but only when it is called with that remembered type and index. While
 * FillFields is not running, changing the execute type of a Config or Data action switches the
 * view shown by fTaskAction.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
  public partial class ucTaskAction : UserControl
  {
    /// <summary>
    /// True only while FillFields runs. Clearing the combo's items and setting SelectedIndex while
    /// loading both raise SelectedIndexChanged, and this flag stops the handler from switching the
    /// view on those programmatic changes.
    /// </summary>
    private bool LoadSetting;
    public ucTaskAction()
    {
      InitializeComponent();
    }
    /// <summary>
    /// The action type and index most recently loaded by FillFields, which ApplySetting checks its
    /// arguments against. Until the first FillFields call with a known type, both keep their
    /// default of 0.
    /// </summary>
    private byte AType;
    private int AIndex;

    /// <summary>
    /// Labels are always relocalised. If ActionType is above Journal, nothing else changes, so
    /// AType, AIndex and the field values stay as they were after the previous call.
    /// </summary>
    public void FillFields(byte ActionType, int Index)
    {
      LoadSetting = true;
      gbSetting.Text = cConst.GENERAL_SETTING_CAP;
      lbCaption.Text = cConst.TASK_ACTION_NAME_CAP;
      lbExecuteType.Text = cConst.TASK_ACTION_KIND_CAP;
      lbWaitTimer.Text = cConst.TASK_ACTION_DELAY_CAP;
      // Types are treated as known only up to Journal, which assumes the type constants are
      // ordered with Journal as the largest value that has a case below.
      if (ActionType <= cTaskActionType.Journal)
      {
        AType = ActionType;
        AIndex = Index;
        cbExecuteType.Items.Clear();
        // Row ActionType of the two-dimensional caption table holds
        // TASK_ACTION_EXECUTE_COUNT[ActionType] entries, so combo position i matches stored
        // ExecuteType i. For example, with a count of 3, items 0 to 2 are added and ExecuteType 2
        // selects the third one.
        for (int i = 0; i < cConst.TASK_ACTION_EXECUTE_COUNT[ActionType]; i++)
          cbExecuteType.Items.Add(cConst.TASK_ACTION_EXECUTE_CAP[ActionType, i]);
        // Each case repeats the same three copies for a different array. If Index is past the
        // array's end, the text box and delay keep their previous values and the combo, just
        // cleared, has no selection. A stored ExecuteType outside the item range, or a WaitTimer
        // above the spinner Maximum of 2000000000, makes the assignment throw
        // ArgumentOutOfRangeException.
        switch (ActionType)
        {
          case cTaskActionType.Session:
            if (Index < cTask.ActiveTask.Actions.Session.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Session[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Session[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Session[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.DT:
            if (Index < cTask.ActiveTask.Actions.DT.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.DT[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.DT[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.DT[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.Info:
            if (Index < cTask.ActiveTask.Actions.Info.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Info[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Info[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Info[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.Command:
            if (Index < cTask.ActiveTask.Actions.Command.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Command[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Command[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Command[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.Config:
            if (Index < cTask.ActiveTask.Actions.Config.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Config[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Config[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Config[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.State:
            if (Index < cTask.ActiveTask.Actions.State.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.State[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.State[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.State[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.Data:
            if (Index < cTask.ActiveTask.Actions.Data.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Data[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Data[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Data[Index].ActionDesc.WaitTimer;
            }
            break;
          case cTaskActionType.Journal:
            if (Index < cTask.ActiveTask.Actions.Journal.Length)
            {
              tbCaption.Text = cTask.ActiveTask.Actions.Journal[Index].ActionDesc.Caption;
              cbExecuteType.SelectedIndex = cTask.ActiveTask.Actions.Journal[Index].ActionDesc.ExecuteType;
              nudWaitTimer.Value = cTask.ActiveTask.Actions.Journal[Index].ActionDesc.WaitTimer;
            }
            break;
        }
      }
      // Resetting here lets later user changes of the execute type reach the view-switching
      // handler.
      LoadSetting = false;
    }
    /// <summary>
    /// Returns true only when the action record was written. It returns false when the type or
    /// index differs from the last FillFields call, when the index is out of range, when the type
    /// has no case, or when the caption is already taken; the last case also shows an error box.
    /// The duplicate check runs before any assignment, so a rejected call leaves the record
    /// unchanged.
    /// </summary>
    public bool ApplySetting(byte ActionType, int Index)
    {
      // Rejects a call for a different action type than the one loaded, so controls filled for one
      // action are never written into another.
      if (AType != ActionType)     // Если редактируется не тот тип, что был открыт, то все, поиздевались - и хватит
        return false;
      if (AIndex != Index)         // Также и для индекса
        return false;
      // Every case follows the same pattern on its own array: range check, caption uniqueness
      // check, then three writes.
      switch (ActionType)
      {
        case cTaskActionType.Session:
          if (Index < cTask.ActiveTask.Actions.Session.Length)
          {
            // The caption search runs only when the text differs from the current caption, so
            // saving an action under its own unchanged name does not find itself. The !=
            // comparison is ordinal and case-sensitive, so "Backup" and "backup" count as a change
            // and go through the search.
            if ((cTask.ActiveTask.Actions.Session[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Session[Index].ActionDesc.Caption = tbCaption.Text;
            // If the combo has no selection, SelectedIndex is -1 and the unchecked byte cast
            // stores 255. The decimal delay fits uint because the spinner's range is 0 to
            // 2000000000 and it has no decimal places.
            cTask.ActiveTask.Actions.Session[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Session[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.DT:
          if (Index < cTask.ActiveTask.Actions.DT.Length)
          {
            if ((cTask.ActiveTask.Actions.DT[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.DT[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.DT[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.DT[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.Info:
          if (Index < cTask.ActiveTask.Actions.Info.Length)
          {
            if ((cTask.ActiveTask.Actions.Info[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Info[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.Info[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Info[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.Command:
          if (Index < cTask.ActiveTask.Actions.Command.Length)
          {
            if ((cTask.ActiveTask.Actions.Command[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Command[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.Command[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Command[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.Config:
          if (Index < cTask.ActiveTask.Actions.Config.Length)
          {
            if ((cTask.ActiveTask.Actions.Config[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Config[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.Config[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Config[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.State:
          if (Index < cTask.ActiveTask.Actions.State.Length)
          {
            if ((cTask.ActiveTask.Actions.State[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.State[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.State[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.State[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.Data:
          if (Index < cTask.ActiveTask.Actions.Data.Length)
          {
            if ((cTask.ActiveTask.Actions.Data[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Data[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.Data[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Data[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        case cTaskActionType.Journal:
          if (Index < cTask.ActiveTask.Actions.Journal.Length)
          {
            if ((cTask.ActiveTask.Actions.Journal[Index].ActionDesc.Caption != tbCaption.Text) && (cTask.FindCaptionInTaskActionList(tbCaption.Text)))
            {
              MessageBox.Show(cConst.TASK_ACTION_NAME_EXIST_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
              return false;
            }
            cTask.ActiveTask.Actions.Journal[Index].ActionDesc.Caption = tbCaption.Text;
            cTask.ActiveTask.Actions.Journal[Index].ActionDesc.ExecuteType = (byte)cbExecuteType.SelectedIndex;
            cTask.ActiveTask.Actions.Journal[Index].ActionDesc.WaitTimer = (uint)nudWaitTimer.Value;
          }
          else
            return false;
          break;
        // Reached when the type matches AType but has no case, for example a value above Journal
        // that never passed the FillFields range check.
        default:
          return false;
      }
      return true;
    }
    /// <summary>
    /// Switches the view only for user-driven changes: Config and Data actions select COUNTER or
    /// DATA from the chosen execute type, and other action types leave the view alone. The two
    /// mappings are mirrored: for Config the special index gives COUNTER, while for Data the export
    /// index gives DATA.
    /// </summary>
    private void cbExecuteType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!LoadSetting)
      {
        if (AType == cTaskActionType.Config)
        {
          // For Config, TASK_ACTION_PART_EXECUTE_CONFIG selects the COUNTER view, and any other
          // index, including -1 after items are cleared, selects DATA.
          if (cbExecuteType.SelectedIndex == cConst.TASK_ACTION_PART_EXECUTE_CONFIG)
            fTaskAction.ChangeViewType(ucTaskActionView.COUNTER);
          else
            fTaskAction.ChangeViewType(ucTaskActionView.DATA);
        }
        if (AType == cTaskActionType.Data)
        {
          // For Data, TASK_ACTION_DATA_TYPE_EXPORT selects the DATA view, and every other index
          // selects COUNTER.
          if (cbExecuteType.SelectedIndex == cConst.TASK_ACTION_DATA_TYPE_EXPORT)
            fTaskAction.ChangeViewType(ucTaskActionView.DATA);
          else
            fTaskAction.ChangeViewType(ucTaskActionView.COUNTER);
        }
      }
    }
  }
}
