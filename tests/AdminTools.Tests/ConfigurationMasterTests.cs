using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class ConfigurationMasterTests
    {
        private static Dictionary<string, int> Choose(TreeNode ConfigNode, XmlDocument Xml)
        {
            using (fConfigurationMaster Form = new fConfigurationMaster(ConfigNode, Xml))
            {
                Form.Show();
                ((Button)Form.Controls["btnOk"]).PerformClick();
                Assert.Equal(DialogResult.OK, Form.DialogResult);
                return Form.SelectedNodes;
            }
        }

        [Fact]
        public void ListsTheConfigPagesOfAVersionAndTicksThoseTheXmlReadFromTheDevice()
        {
            cSetting.FillDllList(cConst.DLL_TYPE_DEVICE);
            TreeNode Root = new TreeNode();
            cSetting.FillVersionTree(1, 1, Root, false, "");
            TreeNode Config = Root.Nodes.Cast<TreeNode>().Single(n => n.ImageIndex == 17);
            // A page of the section and a page in a group folder of it.
            string Page = Config.Nodes[0].Text, GroupPage = Config.Nodes[1].Nodes[0].Text;
            Assert.Equal(new Dictionary<string, int> { { Page, 4000 }, { GroupPage, 4000 } }, Choose(Config, null));

            XmlDocument Xml = new XmlDocument();
            Xml.LoadXml("<device><node name=\"" + Page + "\" toUpload=\"false\" depth=\"4000\"/><node name=\"" + GroupPage + "\" toUpload=\"true\" depth=\"5\"/></device>");
            Assert.Equal(new Dictionary<string, int> { { GroupPage, 5 } }, Choose(Config, Xml));
        }
    }
}
