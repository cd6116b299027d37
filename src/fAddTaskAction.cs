/*
 * Lets the user pick one action node from a device version tree and registers it as a new task
 * action. FillFields must be called before the form is shown: it stores the module and version
 * indexes, fills the tree under its single root and preselects the last used path. Each selection
 * change enables or disables Add by the node's image index. Add, a double-click and Enter all lead
 * to btnAddClick, which turns the image index into an action type, reads a command index from the
 * node tag where needed and passes the path to cTask.AddNewTaskAction.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class fAddTaskAction : Form
    {
        /// <summary>
        /// Both stay -1 until FillFields runs, and btnAddClick indexes cSetting.DeviceDllList with
        /// them, so FillFields has to come first.
        /// </summary>
        private int ModuleIdx = -1;
        private int VersionIdx = -1;

        public fAddTaskAction()
        {
            InitializeComponent();
        }

        public void FillFields(int ModuleIndex, int VersionIndex, string LastActionPath)
        {
            TreeNode Node = null;

            ModuleIdx = ModuleIndex;
            VersionIdx = VersionIndex;

            // Cancel is the default result, so closing by Cancel, Escape or the window box reports
            // Cancel; only a successful add sets OK.
            this.DialogResult = DialogResult.Cancel;

            this.Text = cConst.TASK_ACTION_LIST_CAP;
            btnAdd.Text = cConst.ADD_CAP;
            btnCancel.Text = cConst.BTN_CANCEL_CAP;
            // Заполнить список версий устройства
            cSetting.FillVersionTree(ModuleIdx, VersionIdx, tvDevice.Nodes[0], true, "");
            // Раскрыть дерево
            tvDevice.Nodes[0].Expand();
            // If LastActionPath is not found under the root, the root node is selected instead.
            Node = cSetting.FindTreeNodeByPath(LastActionPath, tvDevice.Nodes[0]);
            if (Node != null)
            {
                tvDevice.SelectedNode = Node;
            }
            else
            {
                tvDevice.SelectedNode = tvDevice.Nodes[0];
            }
        }

        private void tvDevice_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only image indexes 13–15, 26–30 and above 34 enable Add. Device, group and function
            // nodes (below 13, 16–25, 31–34) leave it disabled.
            if (tvDevice.SelectedNode.ImageIndex < 13 ||
                    (tvDevice.SelectedNode.ImageIndex > 15 && tvDevice.SelectedNode.ImageIndex < 26))
            {
                btnAdd.Enabled = false;
                return;
            }
            switch (tvDevice.SelectedNode.ImageIndex)
            {
                case 31:
                case 32:
                case 33:
                case 34:
                    btnAdd.Enabled = false;
                    return;
            }
            btnAdd.Enabled = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                btnAddClick();
            }
            catch (Exception Ex)
            {
                Common.ExceptionCommonProc(Ex);
            }
        }

        private void btnAddClick()
        {
            byte ActionType = 0;
            string ActionPath;
            string ActionID = "";
            int ActionCommandIdx = 0;

            // Image indexes 13–15 give types 1–3, 26–30 give 4–8 and 34 gives 9; any other index
            // gives 0, and then nothing is added.
            switch (tvDevice.SelectedNode.ImageIndex)
            {
                case 13:
                    ActionType = 1;
                    break;
                case 14:
                    ActionType = 2;
                    break;
                case 15:
                    ActionType = 3;
                    break;
                case 26:
                    ActionType = 4;
                    break;
                case 27:
                    ActionType = 5;
                    break;
                case 28:
                    ActionType = 6;
                    break;
                case 29:
                    ActionType = 7;
                    break;
                case 30:
                    ActionType = 8;
                    break;
                case 34:
                    ActionType = 9;
                    break;
                default:
                    ActionType = 0;
                    break;
            }
            // For indexes 26 and up, the text after the first comma of the tag is parsed as the
            // command index, e.g. tag "3,17" gives 17. With no comma IndexOf returns -1 and the
            // whole tag is parsed. A missing tag or a non-numeric tail ends the method without a
            // message.
            if (tvDevice.SelectedNode.ImageIndex >= 26)
            {
                if (tvDevice.SelectedNode.Tag == null)
                {
                    return;
                }
                ActionID = tvDevice.SelectedNode.Tag.ToString();
                ActionID = ActionID.Substring(ActionID.IndexOf(",") + 1, ActionID.Length - ActionID.IndexOf(",") - 1);
                if (!Int32.TryParse(ActionID, out ActionCommandIdx))
                {
                    return;
                }
            }

            if (ActionType != 0)
            {
                // Drops the first path segment, the root, e.g. "Root\Group\Page" becomes
                // "Group\Page"; with no separator IndexOf is -1 and nothing is removed.
                ActionPath = tvDevice.SelectedNode.FullPath.Remove(0, tvDevice.SelectedNode.FullPath.IndexOf("\\") + 1);
                if (cTask.AddNewTaskAction(cConst.TASK_ACTION_CAPTION,
                        ActionType,
                        cSetting.DeviceDllList[ModuleIdx].Device[VersionIdx].ID,
                        ActionCommandIdx,
                        ActionPath))
                {
                    // The full path is kept with the root segment, unlike the stripped path passed
                    // to AddNewTaskAction.
                    fTask.LastAddActionPath = tvDevice.SelectedNode.FullPath;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
                MessageBox.Show(cConst.TASK_ACTION_ADD_ERROR, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tvDevice_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The same Enabled check as for Enter, so a node that AfterSelect rejected cannot be
            // added by double-clicking it.
            if (btnAdd.Enabled)
            {
                btnAdd_Click(sender, null);
            }
        }

        private void fAddAction_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach this handler even while the tree
            // has focus.
            if (e.KeyChar == (char)Keys.Enter && btnAdd.Enabled)
            {
                btnAdd_Click(sender, null);
            }
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnCancel_Click(sender, null);
            }
        }

        /// <summary>
        /// Вывод справки по форме
        /// </summary>
        private void fAddTaskAction_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            fMain.ShowHelpTopic();
        }
    }
}
