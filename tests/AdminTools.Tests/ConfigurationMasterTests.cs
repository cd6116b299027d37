using System.Collections.Generic;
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
        public void ListsTheConfigPagesAndTicksThoseTheXmlReadFromTheDevice()
        {
            TreeNode Config = new TreeNode("Config", new[] { new TreeNode("Group", new[] { new TreeNode("A"), new TreeNode("B") }), new TreeNode("C") });
            Assert.Equal(new Dictionary<string, int> { { "A", 4000 }, { "B", 4000 }, { "C", 4000 } }, Choose(Config, null));

            XmlDocument Xml = new XmlDocument();
            Xml.LoadXml("<device><node name=\"A\" toUpload=\"true\" depth=\"5\"/><node name=\"B\" toUpload=\"false\" depth=\"4000\"/></device>");
            Assert.Equal(new Dictionary<string, int> { { "A", 5 } }, Choose(Config, Xml));
        }
    }
}
