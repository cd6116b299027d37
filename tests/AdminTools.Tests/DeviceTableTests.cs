/*
 * Loads the device module list, opens the device table window and checks its numbered rows,
 * captions, version lists and hashes, then sorts the rows by date with a simulated header click.
 * The first two module files get write times whose text order differs from their date order, so
 * the check shows the sort compares dates. The test swaps in its own main window and Graphics
 * object, and the finally block restores them along with the original file times.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>The device table: one row per device module found beside the program.</summary>
    public class DeviceTableTests
    {
        [Fact]
        public void TableListsTheDeviceModulesAndSortsThemByDate()
        {
            cSetting.FillDllList(cConst.DLL_TYPE_DEVICE);
            string[] files = cSetting.DeviceDllList.Select(m => cSetting.OsPath(m.ModulePath)).ToArray();
            DateTime[] times = files.Select(File.GetLastWriteTime).ToArray();
            // As text the first module's date comes first, as a date the second's.
            File.SetLastWriteTime(files[0], new DateTime(2020, 1, 1));
            File.SetLastWriteTime(files[1], new DateTime(2019, 12, 31));
            // The current main window and its shared Graphics are kept so the finally block can
            // restore them after the temporary window replaces ThisObj.
            fMain main = fMain.ThisObj;
            System.Drawing.Graphics graphics = fMain.GraphicsObj;
            fMain.ThisObj = new fMain();
            try
            {
                using (fDeviceTable f = new fDeviceTable())
                {
                    f.Show();
                    Application.DoEvents();
                    // The grid view is a private field, read by reflection. The rows checked below
                    // are on the first control of its GridControl.
                    GridView view = (GridView)typeof(fDeviceTable).GetField("GridView_Devices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    DataGridView grid = (DataGridView)view.GridControl.Controls[0];
                    Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Num"].Value.ToString()));
                    // Each DeviceType cell holds the module's caption with six spaces in front.
                    Assert.Equal(cSetting.DeviceDllList.Select(m => "      " + m.DevCaption), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DeviceType"].Value));
                    // Versions lists each version caption numbered from 1 and joined by CRLF, for
                    // example "1) a\r\n2) b".
                    Assert.Equal("1) " + cSetting.DeviceDllList[1].Device[0].Caption + "\r\n2) " + cSetting.DeviceDllList[1].Device[1].Caption, grid.Rows[1].Cells["Versions"].Value);
                    Assert.Equal(cSetting.GetDeviceLibHash(cSetting.DeviceDllList[0].ModulePath), grid.Rows[0].Cells["Hash"].Value);

                    // A click on the date column's header sorts by date.
                    typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                        new object[] { new DataGridViewCellMouseEventArgs(grid.Columns["DateTime"].Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
                    // After the sort, the top row is data row 1, the second module with the 2019
                    // date, so its Num is "2".
                    Assert.Equal(1, view.GetDataSourceRowIndex(0));
                    Assert.Equal("2", grid.Rows[0].Cells["Num"].Value.ToString());
                }
            }
            finally
            {
                // The main window's finalizer would dispose the shared Graphics again.
                GC.SuppressFinalize(fMain.ThisObj);
                fMain.ThisObj.Dispose();
                fMain.GraphicsObj.Dispose();
                fMain.GraphicsObj = graphics;
                fMain.ThisObj = main;
                for (int i = 0; i < files.Length; i++) File.SetLastWriteTime(files[i], times[i]);
            }
        }
    }
}
