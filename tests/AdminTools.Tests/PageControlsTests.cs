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
        public void DevicePageShowsTypeIdentificationVersionsAndPhotoAndRebuildsTheVersionTree()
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
                    Device = new[] { new cSetting.DEVICE_VERSION_DESC { Caption = "v1" }, new cSetting.DEVICE_VERSION_DESC { Caption = "v2" } } } };
                cGroup.Network.Objects = new[] { new cGroup.OBJECT { Devices = new[] { new cGroup.DEVICE {
                    SerialNumber = "0042", VersionDesc = "v2 rev 3", Address = 7, Identifier = "", ErrorDescription = "" } } } };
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
                    Assert.Equal(new[] { "Meter X", "Flats", "v2 rev 3", "0042", "7", "" }, values);
                    Assert.Equal(2, c.lvVersion.Items.Count);
                    Assert.True(c.lvVersion.Items[1].Font.Bold);
                    Assert.False(c.lvVersion.Items[0].Font.Bold);
                    Assert.NotNull(c.pbPhoto.Image);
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
    }
}
