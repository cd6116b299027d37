/*
 * Edits the active task's caption, description and action list, then saves it to the task's file.
 * FillFields must run before the form is shown: it stores the module and version indexes that the
 * Add dialog and the save use, and it lists the actions. Each list item's Tag, "type,index", is
 * how Edit and Delete find their action in cTask.Actions. After each change the list is rebuilt so
 * that the tags match the new positions.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Properties of cTask.ActiveTask: name, description and its actions. OK saves the task to its
    /// file.
    /// </summary>
    public partial class fTask : Form
    {
        /// <summary>
        /// Full path of the bookmark added last; fAddTaskAction opens on it.
        /// </summary>
        public static string LastAddActionPath = "";
        /// <summary>
        /// Set by FillFields. btnOk uses them to index cSetting.DeviceDllList and its Device array,
        /// and btnAdd passes them to the add dialog.
        /// </summary>
        private int ModuleIdx = -1;
        private int VersionIdx = -1;

        public fTask()
        {
            InitializeComponent();
        }

        public void FillFields(int ModuleIdx, int VersionIdx)
        {
            this.ModuleIdx = ModuleIdx;
            this.VersionIdx = VersionIdx;
            this.Text = cConst.PROPERTY_CAP;
            lbCaption.Text = cConst.TASK_NAME_CAP;
            lbDescription.Text = cConst.TASK_DESC_CAP;
            lvAction.Columns[0].Text = cConst.TASK_ACTION_NAME_CAP;
            lvAction.Columns[1].Text = cConst.LB_PATH_CAP;
            btnAdd.Text = cConst.ADD_CAP;
            btnEdit.Text = cConst.PROPERTY_CAP;
            btnDelete.Text = cConst.DELETE_CAP;
            btnOk.Text = cConst.BTN_OK_CAP;
            btnCancel.Text = cConst.BTN_CANCEL_CAP;
            tbCaption.Text = cTask.ActiveTask.Desc.Caption;
            tbDescription.Text = cTask.ActiveTask.Desc.Description;
            FillActionList();
        }

        /// <summary>
        /// Lists the actions section by section; each item's Tag is "type,index".
        /// </summary>
        private void FillActionList()
        {
            lvAction.Items.Clear();
            // Walks every action type from Session to Journal in order, so the list shows the
            // actions grouped by type.
            for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++)
                for (int i = 0; i < cTask.Actions(t).Length; i++)
                {
                    ListViewItem Item = new ListViewItem(cTask.Actions(t)[i].ActionDesc.Caption);
                    Item.SubItems.Add(cTask.Actions(t)[i].Path);
                    // For example, the third action of type t gets the tag t + ",2".
                    Item.Tag = t + "," + i;
                    lvAction.Items.Add(Item);
                }
            // Clearing the list drops the selection, so calling the handler here disables Edit and
            // Delete until an item is picked.
            lvAction_SelectedIndexChanged(lvAction, null);
        }

        private void lvAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = lvAction.SelectedItems.Count == 1;
            btnDelete.Enabled = lvAction.SelectedItems.Count == 1;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            fAddTaskAction AddForm = new fAddTaskAction();
            AddForm.FillFields(ModuleIdx, VersionIdx, LastAddActionPath);
            // The add dialog changes cTask itself. This form only redraws the list when that
            // dialog returns OK.
            if (AddForm.ShowDialog(this) == DialogResult.OK) FillActionList();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvAction.SelectedItems.Count != 1) return;
            string[] Tag = lvAction.SelectedItems[0].Tag.ToString().Split(',');
            fTaskAction ActionForm = new fTaskAction();
            ActionForm.FillFields(byte.Parse(Tag[0]), int.Parse(Tag[1]));
            if (ActionForm.ShowDialog(this) == DialogResult.OK) FillActionList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvAction.SelectedItems.Count != 1) return;
            string[] Tag = lvAction.SelectedItems[0].Tag.ToString().Split(',');
            // A ref local, so assigning the filtered array replaces the array held in cTask rather
            // than a copy.
            ref cTask.TASK_ACTION[] List = ref cTask.Actions(byte.Parse(Tag[0]));
            // Keeps every position except the tagged one. With three actions and tag index 1,
            // positions 0 and 2 remain and are renumbered 0 and 1 when the list is refilled.
            List = List.Where((a, i) => i != int.Parse(Tag[1])).ToArray();
            FillActionList();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The edited text is written into ActiveTask before the save, so it stays there even
            // when saving fails.
            cTask.ActiveTask.Desc.Caption = tbCaption.Text;
            cTask.ActiveTask.Desc.Description = tbDescription.Text;
            // On failure the form stays open with an error message, so the user can retry or
            // cancel.
            if (cTask.SaveTaskSettingToFile(cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].Desc, cTask.ActiveTask.Desc.FileName))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                MessageBox.Show(cConst.TASK_SAVE_SETTING_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void fTask_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            fMain.ShowHelpTopic();
        }
    }
}
