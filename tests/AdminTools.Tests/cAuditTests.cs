using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class cAuditTests
    {
        [Fact]
        public void LoadEventsListsTheStoredJournalEventsOfTheDevice()
        {
            string file = Path.GetTempFileName();
            try
            {
                DbLogEvent own = new DbLogEvent { DT = "2024-03-05 14:30:00", LogName = "Power", EventDesc = "Phase A off", DeviceSerialNumber = "0123" };
                DbLogEvent other = new DbLogEvent { DT = "2024-03-05 15:00:00", LogName = "Power", EventDesc = "Cover open", DeviceSerialNumber = "9999" };
                DbExport.Save(file, DbLogEvent.TableName, DbLogEvent.CreateTable, new[] { own, other });
                cGroup.Network.Objects = new[] { new cGroup.OBJECT { Address = 1, Devices = new[] { new cGroup.DEVICE { Address = 5, Identifier = "M1", SerialNumber = "0123" } } } };
                cAudit.DbFilePath = file;

                cAudit audit = new cAudit();
                Panel panel = new Panel();
                audit.ShowInterface(panel);
                audit.LoadEvents(7, 0, 1, 5, "M1");

                ListView lv = panel.Controls.OfType<ListView>().Single();
                Assert.Single(lv.Items);
                Assert.Equal(new[] { "2024-03-05 14:30:00", "Power", "Phase A off" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
            finally
            {
                cGroup.Network = default(cGroup.NETWORK);
                cAudit.DbFilePath = "";
                File.Delete(file);
            }
        }
    }
}
