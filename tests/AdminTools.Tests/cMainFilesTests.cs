/*
 * Covers cMain's file helpers and small utilities: configuration page and value files kept per
 * device key, user configuration files, the serial-number check, parsing of selected-item lists,
 * and the progress strip. The constructor sends the SETTING and TMP folders into a temporary
 * directory and sets the active module name. Dispose restores these statics along with the Config
 * and ConfigPage captured beforehand.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class cMainFilesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "cMainFilesTests_" + Guid.NewGuid().ToString("N"));
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER;
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly cMain.CONFIG config = cMain.Config;
        readonly cMain.CONFIG_PAGE configPage = cMain.ConfigPage;

        public cMainFilesTests()
        {
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            cMain.TMP_FOLDER = Path.Combine(dir, "TMP") + Path.DirectorySeparatorChar;
            cGroup.ActiveModule.ModuleName = "ce";
        }

        public void Dispose()
        {
            cMain.SETTING_FOLDER = settingFolder;
            cMain.TMP_FOLDER = tmpFolder;
            cGroup.ActiveModule = active;
            cMain.Config = config;
            cMain.ConfigPage = configPage;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>A configuration page as Load*Struct builds it: Groups groups of two values.</summary>
        static cMain.CONFIG Config(int ID, int Groups)
        {
            cMain.CONFIG c = new cMain.CONFIG { ID = ID, Group = new cMain.CONFIG_GROUP[Groups] };
            // Each group gets one parameter holding two empty values.
            for (int g = 0; g < Groups; g++)
                c.Group[g].Parameter = new[] { new cMain.CONFIG_PARAMETER { Value = new[] { new cMain.CONFIG_VALUE { Value = "" }, new cMain.CONFIG_VALUE { Value = "" } } } };
            return c;
        }

        [Fact]
        public void PageAndValueFilesRoundTripPerDevice()
        {
            cMain.Config = Config(12, 1);
            cMain.Config.Group[0].Parameter[0].Value[1].Value = "42";
            cMain.ConfigPage = new cMain.CONFIG_PAGE { FillType = 1, Group = new[] { new cMain.CONFIG_PAGE_GROUP { ParamNum = "1-3" } } };
            // The page description is saved under structure ID 12, and the values under the device
            // key KEY1.
            cMain.SaveConfigPageToFile(12);
            cMain.SaveConfigToFile(0, "KEY1");

            cMain.Config = Config(12, 1);
            // An empty page with one group slot, so the load has something to fill.
            cMain.ConfigPage = new cMain.CONFIG_PAGE { Group = new cMain.CONFIG_PAGE_GROUP[1] };
            cMain.LoadConfigPageFromFile(12);
            // No values were saved under KEY2, so the empty values stay.
            cMain.LoadConfigFromFile(0, "KEY2");
            Assert.Equal("", cMain.Config.Group[0].Parameter[0].Value[1].Value);
            cMain.LoadConfigFromFile(0, "KEY1");
            Assert.Equal("42", cMain.Config.Group[0].Parameter[0].Value[1].Value);
            Assert.Equal(1, cMain.ConfigPage.FillType);
            Assert.Equal("1-3", cMain.ConfigPage.Group[0].ParamNum);

            // Values saved for another structure of the page are not put into this one.
            cMain.Config = Config(12, 2);
            cMain.LoadConfigFromFile(0, "KEY1");
            Assert.Equal("", cMain.Config.Group[0].Parameter[0].Value[1].Value);
        }

        [Fact]
        public void UserConfigFileLoadsOnlyIntoItsPage()
        {
            // The user file lives in the temporary directory, outside the setting folder.
            string file = Path.Combine(dir, "user.dss");
            cMain.Config = Config(12, 1);
            cMain.Config.Group[0].Parameter[0].Value[0].Value = "7";
            Assert.True(cMain.SaveUserConfigToFile(file));
            cMain.Config = Config(13, 1);
            // The file was saved from page 12, so page 13 refuses it.
            Assert.False(cMain.LoadUserConfigFromFile(file));
            cMain.Config = Config(12, 1);
            Assert.True(cMain.LoadUserConfigFromFile(file));
            Assert.Equal("7", cMain.Config.Group[0].Parameter[0].Value[0].Value);
            // Once the content is overwritten, the file no longer loads.
            File.WriteAllText(file, "damaged");
            Assert.False(cMain.LoadUserConfigFromFile(file));
        }

        [Fact]
        public void CheckSNRefusesEverySerial()
        {
            Assert.False(cMain.CheckSN(""));
            Assert.False(cMain.CheckSN("0000-1111-2222-3333"));
        }

        [Fact]
        public void SelectedItemsListIsParsed()
        {
            // Items are numbered from 1, spaces are allowed, and ranges are inclusive: for 6
            // items, "1, 3,5-6" marks SelItem[0], [2], [4] and [5].
            Assert.True(cMain.CheckSelItems("1, 3,5-6", 6));
            Assert.Equal(new[] { true, false, true, false, true, true }, cMain.SelItem);
            // Rejected in turn: 7 is past the 6 items, 0 is below 1, "a" is not a number, and the
            // list is empty.
            Assert.False(cMain.CheckSelItems("2-7", 6));
            Assert.False(cMain.CheckSelItems("0", 6));
            Assert.False(cMain.CheckSelItems("1,a", 6));
            Assert.False(cMain.CheckSelItems("", 6));
        }

        [Fact]
        public void ProgressStripAdvancesAndStops()
        {
            cMain.CreateProgressDlg(4, 2);
            // The strip built by CreateProgressDlg is reached through GetProgressControl; its
            // single ProgressBar and single Button are found among its child controls.
            Control strip = cMain.GetProgressControl();
            cMain.AddToProgressDlg(1, false);
            Assert.Equal(2, strip.Controls.OfType<ProgressBar>().Single().Value);
            Assert.False(cMain.GetProgressStop());
            // OnClick is protected, so it is invoked through reflection to press the stop button
            // without showing a form.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(strip.Controls.OfType<Button>().Single(), new object[] { EventArgs.Empty });
            Assert.True(cMain.GetProgressStop());
            // Closing removes the strip and also clears the stop flag.
            cMain.CloseProgressDlg();
            Assert.False(cMain.IsProgressDlgExists());
            Assert.False(cMain.GetProgressStop());
        }
    }
}
