using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using ClosedXML.Excel;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// The Excel and database jobs as the program runs them, with their file dialogs answered as
    /// a user would: object devices to Excel and back, the measured data and journal pages
    /// over a simulated meter with their database and Excel exports, the event
    /// journal view of the exported events, the device page after a page, the
    /// configuration master's plain read and a task's measured-data export.
    /// </summary>
    public class DataJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "DataJobsTests_" + Guid.NewGuid().ToString("N"));
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly fMain mainBefore = fMain.ThisObj;
        readonly System.Drawing.Graphics graphicsBefore = fMain.GraphicsObj;
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER;
        readonly uint languageBefore = cLanguage.LanguageID;
        readonly Queue<string> files = new Queue<string>();
        int errorBoxes;
        readonly Timer answer = new Timer { Interval = 50 };
        fMain main;

        public DataJobsTests()
        {
            Directory.CreateDirectory(dir);
            // Mono's file dialog is a form with a file name box: it gets the next file and OK.
            // The import's tree is accepted once it shows the file's devices; a message box is counted and closed.
            answer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                ComboBox name = f == null ? null : All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name != null && files.Count > 0)
                {
                    name.Text = files.Dequeue();
                    ((Button)f.AcceptButton).PerformClick();
                }
                else if (f is ObjectsTreeImport && All(f).OfType<TreeView>().Single().Nodes.Count > 0)
                    ((Button)f.Controls.Find("btnImport", true)[0]).PerformClick();
                else if (f != null && f.GetType().Name == "MessageBoxForm")
                {
                    errorBoxes++;
                    f.Close();
                }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            if (main != null)
            {
                main.Close();
                main.Dispose();
            }
            cSetting.FreeDll(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_ACTIVE_INDEX_MAIN);
            cMain.ClearDeviceParameters();
            cMain.SETTING_FOLDER = settingFolder;
            cMain.TMP_FOLDER = tmpFolder;
            cSetting.MeterFolder = "";
            cAudit.DbFilePath = "";
            cLanguage.LanguageID = languageBefore;
            cConst.LoadMainModuleLanguage();
            foreach (byte t in new[] { cConst.DLL_TYPE_DEVICE, cConst.DLL_TYPE_COMMCHANN })
                cSetting.FreeDll(t, cConst.DLL_ACTIVE_INDEX_MAIN);
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            fMain.ThisObj = mainBefore;
            fMain.GraphicsObj = graphicsBefore;
            Directory.Delete(dir, true);
        }

        static T Field<T>(string name)
        {
            return (T)typeof(fMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fMain.ThisObj);
        }

        static void Click(string handler, string item)
        {
            typeof(fMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fMain.ThisObj, new object[] { Field<ToolStripMenuItem>(item), null });
        }

        static TreeNode Node(TreeView tree, string path)
        {
            return tree.Nodes.Cast<TreeNode>().SelectMany(Flat).Single(n => n.FullPath.EndsWith(path));
        }

        static IEnumerable<TreeNode> Flat(TreeNode n)
        {
            return new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(Flat));
        }

        /// <summary>
        /// The main window, signed in as the administrator, in network mode with one three-phase
        /// meter (address 5) on a connected simulated line, its pages listed in tvFunction.
        /// </summary>
        void StartOnMeter()
        {
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            cMain.TMP_FOLDER = Path.Combine(dir, "TMP") + Path.DirectorySeparatorChar;
            cSetting.MeterFolder = Path.Combine(dir, "Meters");
            main = new fMain();
            GC.SuppressFinalize(main);   // its finalizer disposes the shared Graphics
            answer.Tick += SignIn;
            main.Show();
            TestNetwork.SimLine();
            cGroup.AddNewObject("A");
            cGroup.AddNewDevice(cGroup.Network.Objects.Length - 1, "SimMeter3F", "SM3F-02", "Meter");
            cGroup.DEVICE[] devices = cGroup.Network.Objects.Last().Devices;
            devices[0].Address = 5;
            devices[0].ProtocolID = devices[0].CommChanID = 0;
            Click("itmExchangeMode_Click_", "itmNetworkMode");
            TreeView tree = Field<TreeView>("tvMain");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Last().Nodes[0];
            Assert.Equal(0, cMain.ChangeActiveCommChan(0, cGroup.ActiveModule.CommChanID).Code);
            cGroup.ActiveModule.CommChanID = 0;
            TestNetwork.Connect();
        }

        void SignIn(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Modal);
            if (dialog == null) return;
            answer.Tick -= SignIn;
            dialog.Controls.OfType<ComboBox>().First().Text = "admin";
            dialog.Controls.OfType<ComboBox>().Last().SelectedIndex = 2;
            dialog.AcceptButton.PerformClick();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        [Fact]
        public void ObjectDevicesGoToExcelAndComeBackIntoAnotherObject()
        {
            cSetting.FillDllList(cConst.DLL_TYPE_DEVICE);
            cSetting.FillDllList(cConst.DLL_TYPE_COMMCHANN);
            cGroup.ResetNetwork();
            cGroup.Network.CommChan = new[] { new cGroup.MODULE_SETTING { ID = 4, TypeDescription = "SimChannel", Caption = "C" },
                                              new cGroup.MODULE_SETTING { ID = 7, TypeDescription = "SimChannel", Caption = "D" } };
            cGroup.AddNewObject("A");
            cGroup.AddNewObject("B");
            Assert.True(cGroup.AddNewDevice(0, "SimMeter3F", "SM3F-02", "Meter 1"));
            Assert.True(cGroup.AddNewDevice(0, "SimMeter1F", "SM1F-01", "Meter 2"));
            cGroup.DEVICE[] devices = cGroup.Network.Objects[0].Devices;
            devices[0].Address = 5;
            devices[0].Identifier = "M1";
            devices[0].SerialNumber = "0123";
            devices[0].CommChanID = 4;
            Assert.Equal(0, cMain.ChangeActiveCommChan(7, -1).Code);
            cGroup.ActiveModule.CommChanID = 7;
            using (fMain form = new fMain())
            {
                GC.SuppressFinalize(form);   // its finalizer disposes the shared Graphics
                string xlsx = Path.Combine(dir, "devices.xlsx"), xls = Path.Combine(dir, "devices.xls");
                files.Enqueue(xlsx);
                new ObjectDevicesExportImport().SaveToExcel(0);
                files.Enqueue(xls);
                new ObjectDevicesExportImport().SaveToExcel(0);

                // One row a device under the header; the channel's kind and settings as its module gives them.
                int chan = Array.FindIndex(cSetting.CommDllList, d => d.DllPath.Contains("SimChannel"));
                using (XLWorkbook book = new XLWorkbook(xlsx))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    Assert.Equal(ObjectDevicesExportImport.ExportColumnDesc, Enumerable.Range(1, 9).Select(c => sheet.Cell(1, c).GetString()));
                    Assert.Equal(new[] { "1", "Meter 1", "5", "M1", "0123", cSetting.CommDllList[chan].DllCaption },
                        new[] { 1, 2, 5, 6, 7, 8 }.Select(c => sheet.Cell(2, c).GetString()));
                    Assert.NotEqual("", sheet.Cell(2, 9).GetString());
                    Assert.Equal("", sheet.Cell(3, 8).GetString());
                }
                // The channel in use before is taken back from the one switched to for the settings.
                Assert.Equal(7, cGroup.ActiveModule.CommChanID);
                // The .xls goes through the Excel stand-in, rows from the second on.
                Assert.Contains("Meter 2", File.ReadAllText(xls));

                files.Enqueue(xlsx);
                new ObjectDevicesExportImport().LoadFromExcel(1);

                // A file that is no workbook: the error is shown and nothing is added.
                string damaged = Path.Combine(dir, "damaged.xlsx");
                File.WriteAllText(damaged, "no workbook");
                files.Enqueue(damaged);
                new ObjectDevicesExportImport().LoadFromExcel(1);
                Assert.Equal(1, errorBoxes);
            }
            cGroup.DEVICE[] imported = cGroup.Network.Objects[1].Devices;
            Assert.Equal(new[] { "Meter 1", "Meter 2" }, imported.Select(d => d.Caption));
            Assert.Equal((5u, "M1", "0123", "SM3F-02", 4), (imported[0].Address, imported[0].Identifier, imported[0].SerialNumber, imported[0].VersionDesc, imported[0].CommChanID));
            Assert.Equal(("SimMeter1F", -1), (imported[1].ModuleDesc, imported[1].CommChanID));
        }

        [Fact]
        public void MeasuredDataAreReadAndGoToTheDatabaseAndWithTheirBranchToExcel()
        {
            StartOnMeter();
            main.tvFunction.SelectedNode = Node(main.tvFunction, "\\" + cSetting.GetCaption(2, 0, 130));
            Assert.Equal(6, cMain.SectionID);
            // The last two days by hours, read from the meter into the page's table.
            cMain.Data.DeepPeriodType = cMain.Data.PeriodType = 1;
            cMain.Data.DeepPeriodCount = 48;
            Assert.True(main.ExecuteInterfaceAction(6, cMain.PageID, 0));
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
            cMain.DATA_RECORD[] records = cMain.Data.Record;
            Assert.InRange(records.Length, 48, 49);
            Assert.Equal(records.Length, fMain.ctrlData.cDataView.lvData.Items.Count);

            // The depth becomes the interval up to now.
            Assert.True(main.ExecuteInterfaceAction(6, cMain.PageID, 4));
            Assert.Equal((0, 48.0), (cMain.Data.ExecuteType, (cMain.Data.EndDT - cMain.Data.StartDT).TotalHours));
            Assert.InRange((DateTime.Now - cMain.Data.EndDT).TotalMinutes, 0, 1);

            // A row a value of each shown channel and tariff; the same export again adds none.
            string db = Path.Combine(dir, "data.db");
            files.Enqueue(db);
            files.Enqueue(db);
            Assert.True(main.ExecuteInterfaceAction(6, cMain.PageID, 5));
            Assert.True(main.ExecuteInterfaceAction(6, cMain.PageID, 5));
            using (var conn = DbExport.OpenDb(db))
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT count(*), max(Val) FROM MeasDataValue";
                using (var r = cmd.ExecuteReader())
                {
                    r.Read();
                    Assert.Equal(records.Length * records[0].Value.Length, r.GetInt32(0));
                    Assert.Equal(records.Max(x => x.Value.Max()), r.GetDouble(1), 3);
                }
            }

            // The data branch as one workbook: a sheet a page, the values read above in it.
            string book = Path.Combine(dir, "branch.xlsx");
            files.Enqueue(book);
            // As the user right-clicks it: the tree has the focus, so leaving a page stores its values.
            main.tvFunction.Focus();
            main.tvFunction.SelectedNode = main.tvFunction.SelectedNode.Parent;
            ExcelOp.ExportExcelBookmarkNode(main.tvFunction);
            using (XLWorkbook wb = new XLWorkbook(book))
            {
                IXLWorksheet sheet = wb.Worksheets.Single();
                IXLCell first = sheet.CellsUsed().First(c => c.GetString() == records[0].DT.ToString("dd.MM.yyyy HH:mm:ss"));
                Assert.Equal(records[0].Value[0], first.CellRight(2).GetDouble(), 3);
            }
            Assert.False(cMain.IsProgressDlgExists());
        }

        [Fact]
        public void TheDevicePageOfATypeShowsAfterAPageOfANetworkDevice()
        {
            StartOnMeter();
            main.tvFunction.SelectedNode = main.tvFunction.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.ImageIndex == 15);
            Click("itmExchangeMode_Click_", "itmDeviceMode");
            TreeView tree = Field<TreeView>("tvMain");
            string type = Array.FindIndex(cSetting.DeviceDllList, d => d.ModuleName == "SimMeter3F").ToString();
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == type);
            Assert.Equal(8, cMain.SectionID);
            Assert.Equal(0, errorBoxes);
            Assert.False(main.ctrlDevice.IsDisposed);
        }

        [Fact]
        public void TheMastersPlainReadKeepsEveryPageItReads()
        {
            StartOnMeter();
            TreeNode config = Flat(main.tvFunction.Nodes[0]).Single(n => n.ImageIndex == 17);
            main.tvFunction.SelectedNode = config;
            // As the master's dialog leaves it under Mono: no control has the focus.
            main.ActiveControl = null;
            cMain.MasterWork = true;
            cMain.ConfigManagerAbort = false;
            object[] walk = { config, false, new List<string>(), false, "", false, false, true, Flat(config).Where(n => n.Nodes.Count == 0).ToDictionary(n => n.Text, n => 4000) };
            typeof(fMain).GetMethod("treeview_Node_Walk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, walk);
            cMain.MasterWork = false;
            // The first page read, the settings, was kept on leaving it: the meter's identifier.
            Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
            cMain.LoadConfigFromFile(0, cGroup.Network.Objects.Last().Devices[0].UniqueKey);
            Assert.Equal("SM3F", cMain.Config.Group.SelectMany(g => g.Parameter).Single(p => p.CaptionID == 6).Value[0].Value);
        }

        [Fact]
        public void ATaskReadsAndExportsTheMeasuredDataWithNoDataPageOpenAndAFailedExportEndsTheRun()
        {
            StartOnMeter();
            fMain.ctrlData = null;
            cTask.Tasks = new cTask.TASK_DESC[0];
            Assert.True(cTask.AddNewTask("SM3F-02", "Task"));
            Assert.True(cTask.AddNewTaskAction("Export", 7, 302, 1, "Data\\Profile"));
            cTask.ActiveTask.Actions.Data[0].ActionDesc.ExecuteType = cConst.TASK_ACTION_DATA_TYPE_EXPORT;
            Assert.True(cTask.SaveTaskSettingToFile("SM3F-02", cTask.ActiveTask.Desc.FileName));
            // The rows name the value type and period of the page settings: readings by 30 minutes.
            string db = Path.Combine(dir, "task.db");
            files.Enqueue(db);
            Assert.Equal(0, cTask.ExecuteTask("SM3F-02", 0, false));
            using (var conn = DbExport.OpenDb(db))
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT DISTINCT MeasDataType || '|' || TimeUnitMult FROM MeasDataValue", conn))
                Assert.Equal(cSetting.GetCaption(2, 0, 133) + "|" + cSetting.GetCaption(2, 0, 136) + " 1", cmd.ExecuteScalar());

            // A file that is no database fails the export: the run ends, its progress closed and its lock released.
            string bad = Path.Combine(dir, "bad.db");
            File.WriteAllText(bad, "no database");
            files.Enqueue(bad);
            Assert.ThrowsAny<Exception>(() => cTask.ExecuteTask("SM3F-02", 0, false));
            Assert.Equal(0, cMain.RequestType);
            Assert.False(cMain.IsProgressDlgExists());
            cTask.Tasks = new cTask.TASK_DESC[0];
            cTask.ActiveTask = new cTask.TASK();
        }

        [Fact]
        public void JournalEventsAreReadExportedAndShownInTheEventJournalView()
        {
            StartOnMeter();
            main.tvFunction.SelectedNode = Node(main.tvFunction, "\\" + cSetting.GetCaption(2, 0, 150));
            Assert.Equal(7, cMain.SectionID);
            cMain.Journal.DeepPeriodType = 0;
            cMain.Journal.DeepPeriodCount = 5;
            Assert.True(main.ExecuteInterfaceAction(7, cMain.PageID, 3));
            Assert.Equal((0, 5.0), (cMain.Journal.ExecuteType, (cMain.Journal.EndDT - cMain.Journal.StartDT).TotalHours));
            // The meter's serial number, which names its events in the database.
            Assert.True(main.ExecuteInterfaceAction(0, cMain.PageID, 2));
            Assert.NotEqual("", cMain.DeviceDesc.SerialNumber);
            main.tvFunction.SelectedNode = Node(main.tvFunction, "\\" + cSetting.GetCaption(2, 0, 150));
            cMain.Journal.ExecuteType = 0;
            cMain.Journal.StartDT = DateTime.Now.AddDays(-60);
            cMain.Journal.EndDT = DateTime.Now;
            Assert.True(main.ExecuteInterfaceAction(7, cMain.PageID, 0));
            cMain.JOURNAL_RECORD[] events = cMain.Journal.Record;
            Assert.NotEmpty(events);

            files.Enqueue(Path.Combine(dir, "events.db"));
            Assert.True(main.ExecuteInterfaceAction(7, cMain.PageID, 4));

            // The event journal view lists them for the meter's page.
            Click("itmDeviceParam_Click", "itmJournal");
            ListView list = All(Field<Panel>("pnlAudit")).OfType<ListView>().Single();
            Assert.Equal(events.Select(x => x.Description), list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

            // A file that is no database is refused, and the view goes on with the one it had.
            string bad = Path.Combine(dir, "bad.db");
            File.WriteAllText(bad, "no database");
            files.Enqueue(bad);
            All(Field<Panel>("pnlAudit")).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First().PerformClick();
            Assert.Equal((1, Path.Combine(dir, "events.db")), (errorBoxes, cAudit.DbFilePath));
        }

        [Fact]
        public void TheEventJournalViewListsTheEventsOfTheSelectedDeviceOnly()
        {
            StartOnMeter();
            // A second object, also at address 0, whose device at the meter's address 5 has the
            // serial number of the stored events; the meter has none.
            cGroup.AddNewObject("B");
            cGroup.AddNewDevice(cGroup.Network.Objects.Length - 1, "SimMeter3F", "SM3F-02", "Other");
            cGroup.Network.Objects.Last().Devices[0].Address = 5;
            cGroup.SetSerialNumber(cGroup.Network.Objects.Length - 1, 0, "SN-1001");
            cAudit.DbFilePath = Path.Combine(dir, "events.db");
            DbExport.Save(cAudit.DbFilePath, DbLogEvent.TableName, DbLogEvent.CreateTable,
                new[] { new DbLogEvent { DT = "2024-03-05 14:30:00", LogName = "Power", EventDesc = "Cover open", DeviceSerialNumber = "SN-1001" } });
            TreeView tree = Field<TreeView>("tvMain");
            cGroup.FillNetworkTree((fMain.TreeViewX)tree, -1, -1);
            Click("itmDeviceParam_Click", "itmJournal");

            int objects = tree.Nodes[0].Nodes.Count;
            foreach (var (node, listed) in new[] { (objects - 2, new string[0]), (objects - 1, new[] { "2024-03-05 14:30:00|Power|Cover open" }) })
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[node].Nodes[0];
                main.tvFunction.SelectedNode = Node(main.tvFunction, "\\" + cSetting.GetCaption(2, 0, 150));
                ListView list = All(Field<Panel>("pnlAudit")).OfType<ListView>().Single();
                Assert.Equal(listed, list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))));
            }
        }
    }
}
