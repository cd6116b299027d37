using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using AdminTools;
using ClosedXML.Excel;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// The device pages as the program opens, fills and drives them and
    /// the configuration master's walk over them, on a simulated three-phase meter (SM3F-02
    /// at object 1, address 5) over the simulated line, with the modules the program loads.
    /// </summary>
    public class PageJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "PageJobsTests_" + Guid.NewGuid().ToString("N"));
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER, photoFolder = cMain.DEVICE_PHOTO_FOLDER;
        readonly cMain.USER user = cMain.User;
        readonly cMain.EDITOR[] copyEditor = cMain.CopyEditor;
        readonly cMain.CONFIG_PARAMETER[] copyParameter = cMain.CopyParameter;
        readonly fMain mainBefore = fMain.ThisObj;
        readonly System.Drawing.Graphics graphicsBefore = fMain.GraphicsObj;
        readonly ucTask taskBefore = fMain.ctrlTask;
        readonly cGroup.fDeviceChangeState stateChangeBefore = cGroup.DeviceChangeState;
        readonly int version;
        readonly fMain main;
        // A message box comes only when a job fails: it is closed, so the test fails instead of waiting.
        readonly Timer boxes = new Timer { Interval = 100 };

        public PageJobsTests()
        {
            cMain.TMP_FOLDER = Path.Combine(dir, "TMP") + Path.DirectorySeparatorChar;
            TestNetwork.OnMeter(dir);
            int m = Array.FindIndex(cSetting.DeviceDllList, d => d.ModuleName == "SimMeter3F");
            TestNetwork.Activate(m, Array.FindIndex(cSetting.DeviceDllList[m].Device, v => v.Desc == "SM3F-02"));
            version = cSetting.DeviceDllList[m].Device[cGroup.ActiveModule.VersionIdx].ID;
            TestNetwork.UseLine();
            TestNetwork.Connect();
            cMain.DeviceDesc.UniqueKey = "K";
            cMain.User.Type = cConst.ADMIN_TYPE;
            cConst.LoadMainModuleLanguage();
            boxes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.Close(); };
            boxes.Start();
            // The main window, not shown, as its start and a click on the meter leave it: the
            // network tree with the meter selected, the bookmark tree with its version's pages.
            // Its page actions run as the action bar runs them once registration is checked.
            main = new fMain();
            GC.SuppressFinalize(main);   // its finalizer disposes the shared Graphics
            cGroup.FillNetworkTree(F<fMain.TreeViewX>(main, "tvMain"), 0, 0);
            main.tvFunction.Tag = "Free";
            // A tree raises its selection events once it has its window.
            IntPtr handle = main.tvFunction.Handle;
            cSetting.FillVersionTree(m, cGroup.ActiveModule.VersionIdx, main.tvFunction.Nodes[0], true, "");
        }

        public void Dispose()
        {
            boxes.Dispose();
            typeof(fMain).GetMethod("ClearPageWorkArea", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            main.Dispose();
            TestNetwork.FreeModules();
            cMain.ClearDeviceParameters();
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cMain.SETTING_FOLDER = settingFolder;
            cMain.TMP_FOLDER = tmpFolder;
            cSetting.MeterFolder = "";
            cMain.User = user;
            cMain.RequestType = 0;
            cMain.MasterWork = false;
            cMain.DEVICE_PHOTO_FOLDER = photoFolder;
            cGroup.DeviceChangeState = stateChangeBefore;
            if (fMain.ctrlTask != taskBefore) fMain.ctrlTask.Dispose();
            fMain.ctrlTask = taskBefore;
            cMain.CopyEditor = copyEditor;
            cMain.CopyParameter = copyParameter;
            fMain.ThisObj = mainBefore;
            fMain.GraphicsObj = graphicsBefore;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static string Cap(int id) { return cSetting.GetCaption(2, 0, id); }

        /// <summary>Opens the page with the image (and caption) as a click in the bookmark tree opens it.</summary>
        void Open(int image, string caption = null)
        {
            main.tvFunction.SelectedNode = Nodes(main.tvFunction.Nodes[0]).First(n => n.ImageIndex == image && (caption == null || n.Text == caption));
        }

        static IEnumerable<TreeNode> Nodes(TreeNode n)
        {
            return new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(Nodes));
        }

        /// <summary>The time a field of the date and time page shows: "+hh:mm:ss" or "-hh:mm:ss".</summary>
        static double Seconds(TextBox difference)
        {
            return (difference.Text[0] == '-' ? -1 : 1) * TimeSpan.Parse(difference.Text.Substring(1)).TotalSeconds;
        }

        [Fact]
        public void DateAndTimeAreReadFromTheMeterAndSetToTheComputers()
        {
            Open(14);
            // A meter new from the factory runs half a second a day fast, for 60 days now.
            Assert.True(main.ExecuteInterfaceAction(1, -1, 0));
            Assert.InRange(Seconds(fMain.ctrlDateTime.tbGmtDifference), 28, 31);
            Assert.Equal(cConst.TIME_ZONE_NEW_NAME[15], fMain.ctrlDateTime.tbDevTZ.Text);

            Assert.True(main.ExecuteInterfaceAction(1, -1, 2));
            Assert.InRange(Seconds(fMain.ctrlDateTime.tbGmtDifference), -1, 1);
            // The meter's clock shows the time of its zone, UTC+3.
            Assert.InRange((DateTime.ParseExact(fMain.ctrlDateTime.tbDevDT.Text, "dd.MM.yyyy HH:mm:ss", null) - DateTime.UtcNow.AddHours(3)).TotalSeconds, -2, 1);
        }

        [Fact]
        public void SessionOpensWithThePasswordTypedOnTheSessionPageAndCloses()
        {
            // The meter's password (the second parameter of its settings) is changed on its
            // configuration page.
            Open(27, Cap(20));
            cMain.Config.Group[0].Parameter[1].Value[0].Value = "1234";
            cMain.Config.Group[0].Parameter[1].State = (byte)cMain.ConfigStateEnum.CONFIG_STATE_ON;
            Assert.True(main.ExecuteInterfaceAction(4, 1, 1));
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);

            Open(13);
            // In network mode the page keeps what is typed in the device as well.
            F<TextBox>(fMain.ctrlSession, "tbPassword").Text = "1234";
            Assert.Equal("1234", cGroup.Network.Objects[0].Devices[0].UserPass);
            // The write opened a session; it is closed and opened again with the page's password.
            Assert.True(main.ExecuteInterfaceAction(0, -1, 1));
            Assert.Equal((int)cConst.SessionState.CLOSE, cGroup.Network.Objects[0].Devices[0].SessionState);
            Assert.True(main.ExecuteInterfaceAction(0, -1, 0));
            Assert.Equal((int)cConst.SessionState.OPEN, cGroup.Network.Objects[0].Devices[0].SessionState);
        }

        [Fact]
        public void InformationReadFromTheActionShowsOnThePageAndItsMarkedRowsAreExported()
        {
            Assert.Equal(0, cMain.LoadInfoStruct(version));
            cMain.SectionID = 2;
            cMain.PageID = -1;
            Assert.True(main.ExecuteInterfaceAction(2, -1, 1));
            ListView list = fMain.ctrlInformation.lvInfo;
            Assert.Equal(cMain.Info.Items.Length, list.Items.Count);
            Assert.Equal(new[] { Cap(cMain.Info.Items[0].CaptionID), "3F00100005" }, new[] { list.Items[0].Text, list.Items[0].SubItems[1].Text });

            // Read items are unmarked; the Excel table takes the marked rows.
            Assert.Equal(0, ExcelOp.GetDtFromListView(list).Dt.Rows.Count);
            F<ToolStripMenuItem>(fMain.ctrlInformation, "itmSelectAll").PerformClick();
            Assert.All(cMain.Info.Items, i => Assert.Equal(1, i.State));
            Assert.Equal(list.Items.Count, ExcelOp.GetDtFromListView(list).Dt.Rows.Count);
        }

        [Fact]
        public void ConfigurationPageReadsEditsCopiesPastesAndImportsValues()
        {
            string book = Path.Combine(dir, "zones.xlsx");
            // The wizard keeps its settings under the folder of the program that runs it.
            string settings = Path.Combine(Application.StartupPath, "SETTING");
            bool hadSettings = Directory.Exists(settings);
            try
            {
                // The tariff zones: four parameters of one group with the same editors.
                Assert.Equal(0, cMain.LoadConfigStruct(version, 2));
                cMain.SectionID = 4;
                cMain.PageID = 2;
                Assert.True(main.ExecuteInterfaceAction(4, 2, 2));
                ucConfigGroup group = fMain.ctrlConfiguration.ListGroups.Single();
                cMain.CONFIG_PARAMETER[] p = cMain.Config.Group[0].Parameter;
                Assert.Equal(new[] { "7", "23", "-1", "-1" }, p.Select(x => x.Value[0].Value));
                // A group filled while the page is hidden still gets the height of its rows.
                ListView lv = group.lvConfig;
                Assert.True(group.RowHeight >= lv.Font.Height);
                Assert.True(group.Height >= Math.Min(p.Length * group.RowHeight, fMain.ctrlConfiguration.ClientSize.Height - 3));

                // The menu opens before anything was copied; zone 1 is copied onto zone 3.
                IntPtr handle = lv.Handle;
                lv.ContextMenuStrip.Show(lv, 0, 0);
                lv.ContextMenuStrip.Close();
                lv.Items[0].Selected = true;
                lv.FocusedItem = lv.Items[0];
                F<ToolStripMenuItem>(group, "itmCopy").PerformClick();
                lv.Items[0].Selected = false;
                lv.Items[2].Selected = true;
                lv.ContextMenuStrip.Show(lv, 0, 0);
                F<ToolStripMenuItem>(group, "itmPaste").PerformClick();
                Assert.Equal(new[] { "7", "0" }, p[2].Value.Select(v => v.Value));
                Assert.Equal((byte)cMain.ConfigStateEnum.CONFIG_STATE_ON, p[2].State);
                Assert.Equal("7", lv.Items[2].SubItems[1].Text);

                // The value editor lays its editor out in the height it grows to, and OK puts the
                // value into the parameters its list names.
                using (fConfigEditor editor = new fConfigEditor())
                {
                    editor.ShowValueEditor(0, 1, 0);
                    editor.Show();
                    Application.DoEvents();
                    ucConfigEditor values = F<Panel>(editor, "pnlEditor").Controls.OfType<ucConfigEditor>().Single();
                    Assert.True(F<GroupBox>(editor, "gbEditor").Height > values.Height);
                    F<TextBox>(values, "tbNumber").Text = "2,4";
                    F<TextBox>(values, "tbTextEditor").Text = "21";
                    // A wrong step goes back to the step's own text, not to the value's.
                    TextBox step = F<TextBox>(values, "tbIntervalEditor");
                    step.Focus();
                    step.Text = "2x";
                    Assert.Equal("0", step.Text);
                    F<Button>(editor, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, editor.DialogResult);
                }
                Assert.Equal(new[] { "7", "21", "7", "21" }, p.Select(x => x.Value[0].Value));

                // The Excel import wizard puts a column of the sheet into the hours.
                using (XLWorkbook wb = new XLWorkbook())
                {
                    IXLWorksheet ws = wb.Worksheets.Add("Zones");
                    for (int i = 0; i < 4; i++) ws.Cell(i + 2, 3).SetValue(new[] { 6, 22, 1, 12 }[i]);
                    wb.SaveAs(book);
                }
                using (fCofigImportExcell wizard = new fCofigImportExcell())
                {
                    wizard.FillFields(fMain.ctrlConfiguration.ListGroups);
                    F<TextBox>(wizard, "tbFileName").Text = book;
                    F<NumericUpDown>(wizard, "nudListNum").Value = 1;
                    F<NumericUpDown>(wizard, "nudFirstRow").Value = 2;
                    F<NumericUpDown>(wizard, "nudFirstParamNum").Value = 1;
                    F<NumericUpDown>(wizard, "nudMaxRowCount").Value = 4;
                    DataGridViewRow row = F<DataGridView>(wizard, "dgvImportSettings").Rows.Cast<DataGridViewRow>().Single();
                    row.Cells[0].Value = true;
                    row.Cells[2].Value = "3";
                    wizard.Show();
                    F<Button>(wizard, "btImport").PerformClick();
                }
                Assert.Equal(new[] { "6", "22", "1", "12" }, p.Select(x => x.Value[0].Value));

                // A click on another page keeps this one's values, though the tree has no focus
                // yet (as when a dialog closed last).
                main.ActiveNode = new TreeNode { ImageIndex = 27 };
                TreeView tree = F<TreeView>(main, "tvFunction");
                typeof(fMain).GetMethod("tvMain_BeforeSelect_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { tree, new TreeViewCancelEventArgs(new TreeNode(), false, TreeViewAction.ByMouse) });
                Assert.Equal(0, cMain.LoadConfigStruct(version, 2));
                cMain.LoadConfigFromFile(0, "K");
                Assert.Equal(new[] { "6", "22", "1", "12" }, cMain.Config.Group[0].Parameter.Select(x => x.Value[0].Value));
            }
            finally
            {
                if (!hadSettings && Directory.Exists(settings)) Directory.Delete(settings, true);
            }
        }

        /// <summary>The relay row of the state page as its group shows it.</summary>
        static string Relay()
        {
            return (string)fMain.ctrlState.GroupList[2].DtTableObj.Dt.Rows[2][1];
        }

        [Fact]
        public void CommandSwitchesTheRelayThatTheStatePageShowsAndTheDiagramTestsTheMeter()
        {
            Open(28, Cap(60));
            Assert.True(main.ExecuteInterfaceAction(5, 10000, 1));
            Assert.Equal(cMain.State.Group.Length, fMain.ctrlState.GroupList.Count);
            Assert.Contains(Cap(81), Relay());

            // The value chosen on the command page goes to the meter: the relay opens, then closes again.
            foreach (int on in new[] { 0, 1 })
            {
                Open(26, Cap(125));
                fMain.ctrlCommand.cbValue.SelectedIndex = on;
                Assert.Equal(new[] { Cap(80), Cap(123 + on) }, new[] { fMain.ctrlCommand.lvCommand.Items[0].Text, fMain.ctrlCommand.lvCommand.Items[0].SubItems[1].Text });
                Assert.True(main.ExecuteInterfaceAction(3, 1, 0));
                Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
                Open(28, Cap(60));
                Assert.True(main.ExecuteInterfaceAction(5, 10000, 1));
                Assert.Equal(on == 1, Relay().Contains(Cap(81)));
            }

            // The vector diagram page draws the meter's vectors and finds its wiring right.
            Open(28, Cap(83));
            Assert.True(main.ExecuteInterfaceAction(5, 10001, 1));
            ucDiagramm.DIAGRAMM_VALUES v = F<ucDiagramm.DIAGRAMM_VALUES>(fMain.ctrlDiagramm, "Diagramm");
            Assert.Equal(double.Parse(cMain.State.Group[0].Parameter[0].Value[9].Value), v.Ua, 2);
            Assert.Equal(2, F<byte>(fMain.ctrlDiagramm, "AllTestState"));
        }

        static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void DevicePageShowsTheTypeAndFollowsTheVersionTheMeterIdentifies()
        {
            // The type's photo beside the program; the main window's start hands it the task list
            // and the devices' state changes; then device mode, and a click on the type.
            cMain.DEVICE_PHOTO_FOLDER = Path.Combine(dir, "PHOTO") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(cMain.DEVICE_PHOTO_FOLDER);
            using (System.Drawing.Bitmap photo = new System.Drawing.Bitmap(8, 8)) photo.Save(cMain.DEVICE_PHOTO_FOLDER + "SimMeter3F" + cConst.DEVICE_PHOTO_FILE_EXT);
            fMain.ctrlTask = new ucTask();
            cGroup.DeviceChangeState = main.NetworkDeviceChangeState;
            TreeView tree = F<TreeView>(main, "tvMain");
            IntPtr handle = tree.Handle;
            typeof(fMain).GetMethod("itmExchangeMode_Click_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { F<ToolStripMenuItem>(main, "itmDeviceMode"), null });
            int m = Array.FindIndex(cSetting.DeviceDllList, d => d.ModuleName == "SimMeter3F");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == cSetting.DeviceDllList[m].DevCaption);
            ListView rows = main.ctrlDevice.lvDevice;
            Assert.Equal(new[] { cSetting.DeviceDllList[m].DevCaption, cSetting.DeviceDllList[m].ScopDescription, "__________", "" }, rows.Items.Cast<ListViewItem>().Take(4).Select(i => i.SubItems[1].Text));
            Assert.Equal(new[] { "v1.0 (SM3F-01)", "v2.0 (SM3F-02)" }, rows.Items.Cast<ListViewItem>().Skip(rows.Items.Count - 2).Select(i => i.SubItems[1].Text));
            Assert.DoesNotContain(rows.Items.Cast<ListViewItem>(), i => i.Font.Bold);
            Assert.NotNull(main.ctrlDevice.pbPhoto.Image);

            // The meter names its version, which becomes the active one, bold, with its pages.
            Assert.True(main.ExecuteInterfaceAction(8, -1, 0));
            rows = main.ctrlDevice.lvDevice;
            cGroup.DEVICE device = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[0];
            Assert.Equal(new[] { "SM3F-02", device.SerialNumber }, rows.Items.Cast<ListViewItem>().Skip(2).Take(2).Select(i => i.SubItems[1].Text));
            Assert.NotEqual("", device.SerialNumber);
            Assert.Equal(1, cGroup.ActiveModule.VersionIdx);
            Assert.True(rows.Items[rows.Items.Count - 1].Font.Bold);
            Assert.False(rows.Items[rows.Items.Count - 2].Font.Bold);
            Assert.Equal(cSetting.GetRootNodeCaption(m, 1, ""), main.tvFunction.Nodes[0].Text);
            Assert.NotEmpty(main.tvFunction.Nodes[0].Nodes);
        }

        [Fact]
        public void JournalPageShowsTheEventsReadEditsTheRequestAndItsExportTakesTheRowsShown()
        {
            Open(30, Cap(150));
            Assert.True(main.ExecuteInterfaceAction(7, 1, 1));
            cMain.JOURNAL_RECORD[] events = cMain.Journal.Record;
            Assert.NotEmpty(events);
            Assert.Equal(events.Select((e, i) => new[] { (i + 1).ToString(), e.DT.ToString("dd.MM.yyyy HH:mm:ss"), e.Description }),
                fMain.ctrlJournal.lvJournal.Items.Cast<ListViewItem>().Select(Row));

            // The request as the page edits it: by depth, then over the interval its pickers show.
            Assert.False(F<DateTimePicker>(fMain.ctrlJournal, "dtpEndDT").Enabled);
            F<NumericUpDown>(fMain.ctrlJournal, "udDeepPeriodCount").Value = 5;
            Assert.Equal(5, cMain.Journal.DeepPeriodCount);
            F<RadioButton>(fMain.ctrlJournal, "rbIntervalAction").Checked = true;
            Assert.Equal(0, cMain.Journal.ExecuteType);
            Assert.Equal(cMain.Journal.EndDT, F<DateTimePicker>(fMain.ctrlJournal, "dtpEndDT").Value);
            Assert.False(F<NumericUpDown>(fMain.ctrlJournal, "udDeepPeriodCount").Enabled);

            using (XLWorkbook book = new XLWorkbook())
            {
                fMain.ctrlJournal.ExportExcel(book);
                IXLCell last = book.Worksheet(1).CellsUsed().Single(c => c.GetString() == events.Length.ToString() && c.CellRight().GetString() == events.Last().DT.ToString("dd.MM.yyyy HH:mm:ss"));
                Assert.Equal(events.Last().Description, last.CellRight(2).GetString());
            }
        }

        [Fact]
        public void DataPageShowsTheCheckedChannelsReadAndItsExportWritesTheRowsShown()
        {
            Open(29);
            ucData page = fMain.ctrlData;
            // Active import in tariff 1 by days, from before the meter's archive starts.
            page.lvMeasChannels.Items[1].Checked = false;
            foreach (ListViewItem tariff in page.lvTariff.Items.Cast<ListViewItem>().Skip(1)) tariff.Checked = false;
            Assert.False(cMain.Data.Tariff[1].Checked);
            page.rbIntervalAction.Checked = true;
            page.cbPeriodType.SelectedIndex = 2;
            page.dtpStartDT.Value = DateTime.Today.AddDays(-62);
            page.dtpEndDT.Value = DateTime.Today.AddDays(-57);
            Assert.True(main.ExecuteInterfaceAction(6, 1, 0));
            // The action builds the page anew.
            page = fMain.ctrlData;
            ListView lv = page.cDataView.lvData;
            Assert.Equal(new[] { cConst.DT_CAP, cConst.FIX_DT_CAP, Cap(131) + " (" + Cap(40) + ")", cConst.STATE_CAP }, lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            cMain.DATA_RECORD[] records = cMain.Data.Record;
            Assert.Equal(records.Select(r => new[] { r.DT.ToString("dd.MM.yyyy HH:mm:ss"), r.FixDT.ToString("dd.MM.yyyy HH:mm:ss"),
                double.IsNaN(r.Value[0]) ? "----------" : r.Value[0].ToString(cMain.DataPage.ValueFormat), r.State.ToString() }), lv.Items.Cast<ListViewItem>().Select(Row));
            Assert.Equal("----------", lv.Items[0].SubItems[2].Text);
            Assert.NotEqual("----------", lv.Items[lv.Items.Count - 1].SubItems[2].Text);
            Assert.Equal(1, page.DtMeasChannels.Dt.Rows.Count);

            // Date and time in columns: a row the channel, the states last.
            page.cDataView.FillFields(1);
            Assert.Equal(new[] { cConst.DT_CAP }.Concat(records.Select(r => r.DT.ToString("dd.MM.yyyy HH:mm:ss"))), lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(new[] { cConst.FIX_DT_CAP, Cap(131) + " (" + Cap(40) + ")", cConst.STATE_CAP }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            page.cDataView.FillFields(0);

            using (XLWorkbook book = new XLWorkbook())
            {
                ExcelData.ExportExcel(book);
                IXLCell first = book.Worksheet(1).CellsUsed().First(c => c.GetString() == lv.Items[0].Text);
                IXLCell last = book.Worksheet(1).CellsUsed().First(c => c.GetString() == lv.Items[lv.Items.Count - 1].Text);
                Assert.Equal("----------", first.CellRight(2).GetString());
                Assert.Equal(records.Last().Value[0], last.CellRight(2).GetDouble(), 3);
                // The state takes a cell a bit, coloured where the bit is set.
                Assert.Equal(Enumerable.Range(0, 7).Select(b => ucDataViewer.GetStatusColor(records[0].State, b).ToArgb()),
                    Enumerable.Range(3, 7).Select(k => first.CellRight(k).Style.Fill.BackgroundColor.Color.ToArgb()));
            }
        }

        /// <summary>The pages the configuration master's form ticks for the folder (and the file to write), as OK takes them.</summary>
        static Dictionary<string, int> Choose(TreeNode config, XmlDocument xml)
        {
            using (fConfigurationMaster form = new fConfigurationMaster(config, xml))
            {
                form.Show();
                ((Button)form.Controls["btnOk"]).PerformClick();
                return form.SelectedNodes;
            }
        }

        /// <summary>
        /// The master's read of the configuration folder into a file, as btnReadCfgFromDevToXML_Click
        /// runs it once its dialogs are answered: the file's header (of it, the module and version
        /// that the write checks), every page ticked, the walk.
        /// </summary>
        XDocument ReadToXml(TreeNode config, string file)
        {
            new XDocument(new XElement("device", new XAttribute("ModuleName", cGroup.ActiveModule.ModuleName), new XAttribute("VersionIdx", cGroup.ActiveModule.VersionIdx))).Save(file);
            main.tvFunction.SelectedNode = config;
            cMain.ConfigManagerAbort = false;
            object[] walk = { config, false, new List<string>(), false, file, true, false, true, Choose(config, null) };
            typeof(fMain).GetMethod("treeview_Node_Walk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, walk);
            Assert.Empty((List<string>)walk[2]);
            return XDocument.Load(file);
        }

        /// <summary>A value of the file's page and parameter, both named by their caption IDs.</summary>
        static XElement Value(XDocument xml, int page, int param, int index)
        {
            return xml.Root.Elements("node").Single(n => (string)n.Attribute("name") == Cap(page)).Descendants("param")
                .Single(p => (string)p.Attribute("id") == param.ToString()).Elements("value").ElementAt(index);
        }

        [Fact]
        public void MasterReadsTheConfigurationIntoAnXmlFileAndWritesItsTickedPagesBack()
        {
            TreeNode config = Nodes(main.tvFunction.Nodes[0]).Single(n => n.ImageIndex == 17);
            Directory.CreateDirectory(dir);
            cMain.MasterWork = true;
            XDocument read = ReadToXml(config, Path.Combine(dir, "read.xml"));
            Assert.Equal("SM3F", Value(read, 20, 6, 0).Value);
            Assert.Equal(new[] { "7", "0" }, Value(read, 28, 31, 0).Parent.Elements().Select(v => v.Value));

            // The file edited: the identifier and zone 1's hour; the settings page left out of the
            // write, the depth of the other one changed.
            Value(read, 20, 6, 0).Value = "Flat 12";
            Value(read, 28, 31, 0).Value = "6";
            read.Root.Elements("node").First().SetAttributeValue("toUpload", false);
            read.Root.Elements("node").Last().SetAttributeValue("depth", 3);
            read.Save(Path.Combine(dir, "read.xml"));
            XmlDocument write = new XmlDocument();
            write.Load(Path.Combine(dir, "read.xml"));
            Dictionary<string, int> pages = Choose(config, write);
            Assert.Equal(new Dictionary<string, int> { { Cap(28), 3 } }, pages);

            // As btnWriteCfgToDevFromXML_Click walks the folder with the pages ticked.
            main.tvFunction.SelectedNode = config;
            cMain.ConfigManagerAbort = false;
            object[] walk = { config, write, false, new List<string>(), false, true, true, false, pages };
            typeof(fMain).GetMethod("tv_node_walk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, walk);
            Assert.Empty((List<string>)walk[3]);
            XDocument again = ReadToXml(config, Path.Combine(dir, "again.xml"));
            Assert.Equal("6", Value(again, 28, 31, 0).Value);
            Assert.Equal("SM3F", Value(again, 20, 6, 0).Value);

            // An hour the meter refuses for zone 1, and a new one for zone 2: the error box's
            // Retry tries the write again, and its Skip all lists zone 1 and writes zone 2.
            Value(read, 28, 31, 0).Value = "99";
            Value(read, 28, 32, 0).Value = "22";
            read.Save(Path.Combine(dir, "read.xml"));
            write.Load(Path.Combine(dir, "read.xml"));
            Queue<DialogResult> answers = new Queue<DialogResult>(new[] { DialogResult.Retry, DialogResult.No });
            boxes.Stop();
            using (Timer answer = new Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        if (f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Retry))
                            f.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.Abort;
                        else f.Close();
                };
                answer.Start();
                walk = new object[] { config, write, false, new List<string>(), false, true, true, false, pages };
                typeof(fMain).GetMethod("tv_node_walk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, walk);
            }
            boxes.Start();
            Assert.Empty(answers);
            Assert.EndsWith(Cap(31), Assert.Single((List<string>)walk[3]));
            XDocument last = ReadToXml(config, Path.Combine(dir, "last.xml"));
            Assert.Equal(new[] { "6", "22" }, new[] { 31, 32 }.Select(param => Value(last, 28, param, 0).Value));
        }

        [Fact]
        public void PageSettingsKeepTheLayoutOnOkAndDropItOnCancel()
        {
            Assert.Equal(0, cMain.LoadConfigStruct(version, 1));
            using (ucPageSetting setting = new ucPageSetting())
            {
                foreach (byte button in new[] { cConst.BTN_CANCEL, cConst.BTN_OK })
                {
                    setting.FillFields(4);
                    F<ComboBox>(setting, "cbConfigView").SelectedIndex = 1;
                    Assert.Equal(1, cMain.ConfigPage.FillType);
                    setting.ExecuteSetting(button);
                    cMain.ConfigPage.FillType = 0;
                    cMain.LoadConfigPageFromFile(cMain.Config.ID);
                    Assert.Equal(button == cConst.BTN_OK ? 1 : 0, cMain.ConfigPage.FillType);
                }
            }
        }
    }
}
