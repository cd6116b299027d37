using System;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Properties of one action of cTask.ActiveTask: the general settings (ucTaskAction) and, for
    /// Config and Data actions, a detail view: the counter count, or the data of the page that the
    /// action takes whole.
    /// </summary>
    public partial class fTaskAction : Form
    {
        /// <summary>
        /// The open dialog, whose detail view ChangeViewType switches.
        /// </summary>
        private static fTaskAction OpenForm;
        private byte ActionType;
        private int Index;

        public fTaskAction()
        {
            InitializeComponent();
        }

        public void FillFields(byte ActionType, int Index)
        {
            this.ActionType = ActionType;
            this.Index = Index;
            OpenForm = this;
            cTask.TASK_ACTION Action = cTask.Actions(ActionType)[Index];
            this.Text = Action.Path;
            btnOk.Text = cConst.BTN_OK_CAP;
            btnCancel.Text = cConst.BTN_CANCEL_CAP;
            chData.Text = cConst.PARAM_CAP;
            lbCount.Text = cConst.TASK_ACTION_COUNT_CAP;
            ucAction.FillFields(ActionType, Index);
            nudCount.Value = Action.Count;
            FillDataView(Action);
            // The same choice ucTaskAction makes when the user changes the kind of execution.
            if (ActionType == cTaskActionType.Config)
                ChangeViewType(Action.ActionDesc.ExecuteType == cConst.TASK_ACTION_PART_EXECUTE_CONFIG ? ucTaskActionView.COUNTER : ucTaskActionView.DATA);
            else if (ActionType == cTaskActionType.Data)
                ChangeViewType(Action.ActionDesc.ExecuteType == cConst.TASK_ACTION_DATA_TYPE_EXPORT ? ucTaskActionView.DATA : ucTaskActionView.COUNTER);
            else
                pnlCounter.Visible = lvData.Visible = false;
        }

        /// <summary>
        /// Lists the parameters of a Config page or the measuring channels of a Data page.
        /// </summary>
        private void FillDataView(cTask.TASK_ACTION Action)
        {
            lvData.Items.Clear();
            if (ActionType == cTaskActionType.Config && cMain.LoadConfigStruct(Action.DeviceID, Action.ID) == 0)
                foreach (cMain.CONFIG_GROUP Group in cMain.Config.Group)
                    foreach (cMain.CONFIG_PARAMETER Param in Group.Parameter)
                        lvData.Items.Add(cSetting.GetCaption(2, 0, Group.CaptionID) + " - " + cSetting.GetCaption(2, 0, Param.CaptionID));
            if (ActionType == cTaskActionType.Data && cMain.LoadDataStruct(Action.DeviceID, Action.ID) == 0)
                for (int i = 0; i < cMain.Data.MCCount; i++)
                    lvData.Items.Add(cSetting.GetCaption(2, 0, cMain.Data.MC[i].CaptionID));
        }

        public static void ChangeViewType(ucTaskActionView View)
        {
            if (OpenForm == null) return;
            OpenForm.pnlCounter.Visible = View == ucTaskActionView.COUNTER;
            OpenForm.lvData.Visible = View == ucTaskActionView.DATA;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // ApplySetting refuses a caption that another action has, and the dialog stays open.
            if (!ucAction.ApplySetting(ActionType, Index)) return;
            cTask.Actions(ActionType)[Index].Count = (uint)nudCount.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void fTaskAction_FormClosed(object sender, FormClosedEventArgs e)
        {
            OpenForm = null;
        }

        private void fTaskAction_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            fMain.ShowHelpTopic();
        }
    }
}
