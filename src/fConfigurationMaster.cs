using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace AdminTools
{
    /// <summary>
    /// The configuration master's choice of nodes: every configuration page below the node, to be
    /// ticked, each with the depth (parameters taken from groups of more than 200). With the XML
    /// file of a write, the pages the file holds as read from the device come ticked with the
    /// file's depth.
    /// </summary>
    public partial class fConfigurationMaster : Form
    {
        /// <summary>
        /// The depth treeview_Node_Walk saves for pages left out: more than any group holds.
        /// </summary>
        private const int ALL_PARAMS_DEPTH = 4000;
        public bool ResumeLastSession;
        /// <summary>
        /// Caption of each ticked page and its depth; set by OK.
        /// </summary>
        public Dictionary<string, int> SelectedNodes = new Dictionary<string, int>();
        public bool ShowErrors = true;

        public fConfigurationMaster(TreeNode node, XmlDocument configXml)
        {
            InitializeComponent();
            this.Text = cConst.CONFIG_MASTER_CAP;
            colNode.HeaderText = cConst.CONFIG_MASTER_NODE;
            colDepth.HeaderText = cConst.CONFIG_MASTER_DEPTH_CAP;
            chbResume.Text = cConst.CONFIG_MASTER_RESUME_CAP;
            chbShowErrors.Text = cConst.CONFIG_MASTER_SHOW_ERRORS_CAP;
            btnSelectAll.Text = cConst.SELECT_ALL_CAP;
            btnUnselectAll.Text = cConst.UNSELECT_ALL_CAP;
            btnOk.Text = cConst.BTN_OK_CAP;
            btnCancel.Text = cConst.BTN_CANCEL_CAP;
            AddPages(node, configXml);
        }

        private void AddPages(TreeNode Parent, XmlDocument ConfigXml)
        {
            foreach (TreeNode Node in Parent.Nodes)
            {
                if (Node.Nodes.Count > 0)
                {
                    AddPages(Node, ConfigXml);
                    continue;
                }
                bool Checked = true;
                int Depth = ALL_PARAMS_DEPTH;
                if (ConfigXml != null)
                {
                    // The same look-up as tv_node_walk makes for the page.
                    XmlElement XmlNode = (XmlElement)ConfigXml.DocumentElement.SelectSingleNode("node[@name = '" + Node.Text + "']");
                    Checked = XmlNode != null && XmlNode.GetAttribute("toUpload") == "true";
                    if (XmlNode != null && !int.TryParse(XmlNode.GetAttribute("depth"), out Depth)) Depth = ALL_PARAMS_DEPTH;
                }
                dgvNodes.Rows.Add(Checked, Node.Text, Depth);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            dgvNodes.EndEdit();
            foreach (DataGridViewRow Row in dgvNodes.Rows) Row.Cells[0].Value = sender == btnSelectAll;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvNodes.EndEdit();
            SelectedNodes = new Dictionary<string, int>();
            foreach (DataGridViewRow Row in dgvNodes.Rows)
            {
                if (!(bool)Row.Cells[0].Value) continue;
                int Depth;
                if (!int.TryParse(Convert.ToString(Row.Cells[2].Value), out Depth) || Depth < 0) Depth = ALL_PARAMS_DEPTH;
                SelectedNodes[Row.Cells[1].Value.ToString()] = Depth;
            }
            ResumeLastSession = chbResume.Checked;
            ShowErrors = chbShowErrors.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
