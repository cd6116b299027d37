using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AdminTools;
using ClosedXML.Excel;
using Xunit;

namespace AdminTools.Tests
{
    public class PageControlsTests
    {
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static string[] Row(ListViewItem item)
        {
            string[] result = new string[item.SubItems.Count];
            for (int i = 0; i < result.Length; i++) result[i] = item.SubItems[i].Text;
            return result;
        }

        // Captions come from the active device module, as the pages show them.
        static string Cap(int id)
        {
            return cSetting.GetCaption(2, 0, id);
        }

        static string[] Headers(ListView lv)
        {
            string[] result = new string[lv.Columns.Count];
            for (int i = 0; i < result.Length; i++) result[i] = lv.Columns[i].Text;
            return result;
        }

        // The table as ExcelOp writes it, read back from the saved file: caption row, header, rows.
        static IXLWorksheet WriteAndReadBack(DtTable dt, string file)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                int row = 1;
                ExcelOp.AddTable(wb.Worksheets.Add("Page"), ref row, dt);
                wb.SaveAs(file);
            }
            return new XLWorkbook(file).Worksheet(1);
        }

        [Fact]
        public void DevicePageShowsTypeIdentificationVersionsAndPhotoAndFollowsTheIdentifiedVersion()
        {
            cSetting.DEVICE_DLL_DESC[] oldDll = cSetting.DeviceDllList;
            cGroup.NETWORK oldNet = cGroup.Network;
            cGroup.MODULE_SETTING oldModule = cGroup.ActiveModule;
            string oldFolder = cMain.DEVICE_PHOTO_FOLDER;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            try
            {
                Directory.CreateDirectory(folder);
                using (Bitmap photo = new Bitmap(8, 8)) photo.Save(folder + "mx" + cConst.DEVICE_PHOTO_FILE_EXT, ImageFormat.Jpeg);
                cMain.DEVICE_PHOTO_FOLDER = folder;
                cSetting.DeviceDllList = new[] { new cSetting.DEVICE_DLL_DESC { DevCaption = "Meter X", ScopDescription = "Flats", ModuleName = "mx",
                    Device = new[] { new cSetting.DEVICE_VERSION_DESC { Caption = "v1", Desc = "V1" }, new cSetting.DEVICE_VERSION_DESC { Caption = "v2", Desc = "V2" } } } };
                cGroup.Network.Objects = new[] { new cGroup.OBJECT { Devices = new[] { new cGroup.DEVICE {
                    SerialNumber = "0042", VersionDesc = "V2", Address = 7, Identifier = "", ErrorDescription = "" } } } };
                cGroup.ActiveModule.ModuleIdx = 0;
                cGroup.ActiveModule.VersionIdx = 1;

                using (ucDevice c = new ucDevice())
                {
                    int treeFills = 0;
                    c.FillVersionTree = name => treeFills++;
                    c.FillFields(0, 0);

                    Assert.Equal(1, treeFills);
                    string[] values = new string[6];
                    for (int i = 0; i < values.Length; i++) values[i] = c.lvDevice.Items[i].SubItems[1].Text;
                    Assert.Equal(new[] { "Meter X", "Flats", "V2", "0042", "7", "" }, values);
                    // The versions close the list, the active one bold.
                    ListViewItem v1 = c.lvDevice.Items[c.lvDevice.Items.Count - 2], v2 = c.lvDevice.Items[c.lvDevice.Items.Count - 1];
                    Assert.Equal(new[] { "v1 (V1)", "v2 (V2)" }, new[] { v1.SubItems[1].Text, v2.SubItems[1].Text });
                    Assert.True(v2.Font.Bold);
                    Assert.False(v1.Font.Bold);
                    Assert.NotNull(c.pbPhoto.Image);

                    // An exchange identified the other version: it becomes active with its tree.
                    cGroup.Network.Objects[0].Devices[0].VersionDesc = "V1";
                    c.FillInfoFromDevice(0, 1);
                    Assert.Equal(0, cGroup.ActiveModule.VersionIdx);
                    Assert.Equal(2, treeFills);
                    Assert.True(c.lvDevice.Items[c.lvDevice.Items.Count - 2].Font.Bold);
                }
            }
            finally
            {
                cSetting.DeviceDllList = oldDll;
                cGroup.Network = oldNet;
                cGroup.ActiveModule = oldModule;
                cMain.DEVICE_PHOTO_FOLDER = oldFolder;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void JournalPageShowsEventsEditsTheRequestAndItsExportWritesTheRowsShown()
        {
            cMain.JOURNAL oldJournal = cMain.Journal;
            cMain.JOURNAL_PAGE oldPage = cMain.JournalPage;
            string file = Path.GetTempFileName() + ".xlsx";
            try
            {
                cMain.Journal = new cMain.JOURNAL { ExecuteType = 0, StartDT = new DateTime(2024, 3, 1), EndDT = new DateTime(2024, 3, 5), DeepPeriodCount = 3,
                    Record = new[] { new cMain.JOURNAL_RECORD { DT = new DateTime(2024, 3, 2, 10, 0, 0), Description = "Cover opened" },
                                     new cMain.JOURNAL_RECORD { DT = new DateTime(2024, 3, 4, 8, 30, 5), Description = "Power off" } } };
                cMain.JournalPage = new cMain.JOURNAL_PAGE { Caption = "Events", SourceAlign = 1 };

                using (ucJournal c = new ucJournal())
                {
                    c.FillFields(1);
                    Assert.Equal(new[] { "1", "02.03.2024 10:00:00", "Cover opened" }, Row(c.lvJournal.Items[0]));
                    Assert.Equal(new[] { "2", "04.03.2024 08:30:05", "Power off" }, Row(c.lvJournal.Items[1]));
                    Assert.Equal(new DateTime(2024, 3, 5), Find<DateTimePicker>(c, "dtpEndDT").Value);
                    Assert.Equal(DockStyle.Left, Find<FlowLayoutPanel>(c, "flpRequest").Dock);
                    Assert.False(Find<NumericUpDown>(c, "udDeepPeriodCount").Enabled);

                    Find<RadioButton>(c, "rbDeepAction").Checked = true;
                    Find<NumericUpDown>(c, "udDeepPeriodCount").Value = 5;
                    Assert.Equal(1, cMain.Journal.ExecuteType);
                    Assert.Equal(5, cMain.Journal.DeepPeriodCount);

                    IXLWorksheet ws = WriteAndReadBack(c.GetJournalTable(), file);
                    Assert.Equal("Events", ws.Cell(1, 1).GetString());
                    Assert.Equal("Cover opened", ws.Cell(3, 3).GetString());
                    Assert.Equal("04.03.2024 08:30:05", ws.Cell(4, 2).GetString());
                    Assert.Equal("", ws.Cell(5, 3).GetString());
                }
            }
            finally
            {
                cMain.Journal = oldJournal;
                cMain.JournalPage = oldPage;
                File.Delete(file);
            }
        }

        [Fact]
        public void DataPageShowsTheCheckedChannelsAndItsExportWritesTheRowsShown()
        {
            cMain.DATA oldData = cMain.Data;
            cMain.DATA_PAGE oldPage = cMain.DataPage;
            string[] oldCaps = { cConst.DT_CAP, cConst.STATE_CAP, cConst.FIX_DT_CAP };
            Graphics oldGraphics = fMain.GraphicsObj;
            string file = Path.GetTempFileName() + ".xlsx";
            Bitmap bitmap = new Bitmap(10, 10);
            try
            {
                cConst.DT_CAP = "DT";
                cConst.STATE_CAP = "State";
                cConst.FIX_DT_CAP = "Fixed";
                fMain.GraphicsObj = Graphics.FromImage(bitmap);
                cMain.Data = new cMain.DATA { ExecuteType = 1, DeepPeriodType = 1, DeepPeriodCount = 3, PeriodCaptionID = new[] { 30, 31 }, ValueCaptionID = new[] { 40 },
                    MCCount = 2, MC = new[] { new cMain.MC_DESC { CaptionID = 10, Checked = true }, new cMain.MC_DESC { CaptionID = 11 } },
                    TariffCount = 2, Tariff = new[] { new cMain.TARIFF_DESC { CaptionID = 20, Checked = true }, new cMain.TARIFF_DESC { CaptionID = 21, Checked = true } },
                    Record = new[] { new cMain.DATA_RECORD { DT = new DateTime(2024, 3, 1, 0, 30, 0), Value = new[] { 1.5, 2.25, 9, 9 }, State = 5 },
                                     new cMain.DATA_RECORD { DT = new DateTime(2024, 3, 1, 1, 0, 0), Value = new[] { double.NaN, 3, 9, 9 }, State = 0 } } };
                cMain.DataPage = new cMain.DATA_PAGE { FillType = 0, ValueFormat = "F2", ShowState = true, GraphicColor = new int[4] };

                fMain.ctrlData = new ucData();
                fMain.ctrlData.FillFields(1);
                ListView lv = fMain.ctrlData.cDataView.lvData;
                Assert.Equal(new[] { "DT", Cap(10) + " (" + Cap(20) + ")", Cap(10) + " (" + Cap(21) + ")", "State" }, Headers(lv));
                Assert.Equal(new[] { "01.03.2024 00:30:00", 1.5.ToString("F2"), 2.25.ToString("F2"), "5" }, Row(lv.Items[0]));
                Assert.Equal(new[] { "01.03.2024 01:00:00", "----------", 3.0.ToString("F2"), "0" }, Row(lv.Items[1]));
                Assert.True(fMain.ctrlData.rbDeepAction.Checked);
                Assert.Equal(1, fMain.ctrlData.cbDeepPeriodType.SelectedIndex);
                Assert.Equal(1, fMain.ctrlData.DtMeasChannels.Dt.Rows.Count);

                // Date and time in columns: one row per channel, the states last.
                fMain.ctrlData.cDataView.FillFields(1);
                Assert.Equal(new[] { "DT", "01.03.2024 00:30:00", "01.03.2024 01:00:00" }, Headers(lv));
                Assert.Equal(new[] { Cap(10) + " (" + Cap(21) + ")", 2.25.ToString("F2"), 3.0.ToString("F2") }, Row(lv.Items[1]));
                Assert.Equal(new[] { "State", "5", "0" }, Row(lv.Items[2]));
                fMain.ctrlData.cDataView.FillFields(0);

                // Unchecking a tariff edits the request and drops its column.
                fMain.ctrlData.lvTariff.Items[1].Checked = false;
                Assert.False(cMain.Data.Tariff[1].Checked);
                Assert.Equal(new[] { "DT", Cap(10) + " (" + Cap(20) + ")", "State" }, Headers(lv));

                using (XLWorkbook wb = new XLWorkbook())
                {
                    IXLWorksheet ws = wb.Worksheets.Add("Data");
                    int row = 1, col = 1;
                    ExcelData.AddMeasDataTable(ws, ref row, ref col);
                    wb.SaveAs(file);
                }
                IXLWorksheet back = new XLWorkbook(file).Worksheet(1);
                Assert.Equal(Cap(10) + " (" + Cap(20) + ")", back.Cell(1, 2).GetString());
                Assert.Equal("01.03.2024 00:30:00", back.Cell(2, 1).GetString());
                Assert.Equal(1.5, back.Cell(2, 2).GetDouble());
                Assert.Equal("----------", back.Cell(3, 2).GetString());
                // State 5: bits 0 and 2 coloured, bit 1 white.
                Assert.Equal(ucDataViewer.GetStatusColor(5, 0).ToArgb(), back.Cell(2, 3).Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.Equal(Color.White.ToArgb(), back.Cell(2, 4).Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), back.Cell(2, 5).Style.Fill.BackgroundColor.Color.ToArgb());
            }
            finally
            {
                fMain.ctrlData.Dispose();
                fMain.ctrlData = null;
                cMain.Data = oldData;
                cMain.DataPage = oldPage;
                cConst.DT_CAP = oldCaps[0];
                cConst.STATE_CAP = oldCaps[1];
                cConst.FIX_DT_CAP = oldCaps[2];
                fMain.GraphicsObj.Dispose();
                fMain.GraphicsObj = oldGraphics;
                bitmap.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void CommandPageShowsItsParametersAndEditsThem()
        {
            cMain.COMMAND oldCommand = cMain.Command;
            cMain.EDITOR[] oldEditor = cMain.Editor;
            try
            {
                cMain.Editor = new[] { new cMain.EDITOR { Item = new[] { new cMain.EDITOR_ITEM_DESC { CaptionID = 60, Value = "0" }, new cMain.EDITOR_ITEM_DESC { CaptionID = 61, Value = "1" } } },
                                       new cMain.EDITOR() };
                cMain.Command = new cMain.COMMAND { Parameter = new[] { new cMain.COMMAND_PARAMETER { CaptionID = 70, EditorID = 0, Value = "1" },
                                                                        new cMain.COMMAND_PARAMETER { CaptionID = 71, EditorID = 1, Value = "15" } } };
                using (ucCommand c = new ucCommand())
                {
                    c.FillFields(1);
                    Assert.Equal(new[] { Cap(70), Cap(61) }, Row(c.lvCommand.Items[0]));
                    Assert.Equal(new[] { Cap(71), "15" }, Row(c.lvCommand.Items[1]));
                    Assert.Equal(1, c.cbValue.SelectedIndex);

                    c.cbValue.SelectedIndex = 0;
                    Assert.Equal("0", cMain.Command.Parameter[0].Value);
                    Assert.Equal(Cap(60), c.lvCommand.Items[0].SubItems[1].Text);

                    IntPtr handle = c.lvCommand.Handle;
                    c.lvCommand.Items[1].Selected = true;
                    Assert.Equal("15", c.tbValue.Text);
                    c.tbValue.Text = "20";
                    Assert.Equal("20", cMain.Command.Parameter[1].Value);
                }
            }
            finally
            {
                cMain.Command = oldCommand;
                cMain.Editor = oldEditor;
            }
        }
    }
}
