using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class fConfigurationMaster : Form
    {
        public fConfigurationMaster(TreeNode node, System.Xml.XmlDocument configXml) { }
        public bool ResumeLastSession;
        public Dictionary<string,int> SelectedNodes;
        public bool ShowErrors;
    }
}
