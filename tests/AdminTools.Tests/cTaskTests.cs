/*
 * Tests tasks, which are lists of actions kept for a device version, saved to files and run
 * against a simulated meter. Each test points the static folders at a fresh temp directory and
 * builds a task on cTask.ActiveTask through AddNewTask and AddNewTaskAction. In finally it
 * restores the statics it changed, so later tests see the state they started with. The first test
 * checks the file round trip and the version check. The second drives a whole network exchange
 * through the TestNetwork helpers and reads the result back from the saved configuration files.
 */
using System;
using System.IO;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class cTaskTests
    {
        [Fact]
        public void TaskSavedToAFileLoadsBackAndOnlyForItsVersion()
        {
            // SETTING_FOLDER is static and shared, so it is saved first and pointed at a random
            // temp folder, which finally deletes before restoring the old path.
            string SavedFolder = cMain.SETTING_FOLDER;
            cMain.SETTING_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // Starting from an empty list leaves the task added here as the only one the
                // folder holds for V1.
                cTask.Tasks = new cTask.TASK_DESC[0];
                Assert.True(cTask.AddNewTask("V1", "Task"));
                // fAddTaskAction numbers a config page 5; the same caption gets a number.
                Assert.True(cTask.AddNewTaskAction("Act", 5, 7, 17, "Config\\Page"));
                Assert.True(cTask.AddNewTaskAction("Act", 5, 7, 18, "Config\\Page 2"));
                // An action for section 9 is refused, so the task keeps only its two config
                // actions.
                Assert.False(cTask.AddNewTaskAction("Act", 9, 7, 1, "Section 9"));
                // Values that differ from the defaults on the second action let the reload show
                // that ExecuteType, WaitTimer and Count are written and read back.
                cTask.ActiveTask.Actions.Config[1].ActionDesc.ExecuteType = 1;
                cTask.ActiveTask.Actions.Config[1].ActionDesc.WaitTimer = 3;
                cTask.ActiveTask.Actions.Config[1].Count = 2;
                cTask.ActiveTask.Desc.Description = "Desc";
                string External = Path.Combine(cMain.SETTING_FOLDER, "copy.tks");
                Assert.True(cTask.SaveTaskSettingToFile("V1", External));

                cTask.LoadTaskListFromFiles("V1");
                Assert.Single(cTask.Tasks);
                // The copy saved for V1 is refused for V2. The load for V1 fills ActiveTask from
                // the external file, so its FileName no longer matches the listed task's.
                Assert.False(cTask.LoadTaskSettingFromFile("V2", -1, true, External));
                Assert.True(cTask.LoadTaskSettingFromFile("V1", -1, true, External));
                Assert.NotEqual(cTask.Tasks[0].FileName, cTask.ActiveTask.Desc.FileName);
                Assert.Equal("Desc", cTask.ActiveTask.Desc.Description);
                Assert.Empty(cTask.ActiveTask.Actions.Session);
                Assert.Equal(new[] { "Act", "Act 2" }, System.Array.ConvertAll(cTask.ActiveTask.Actions.Config, a => a.ActionDesc.Caption));
                cTask.TASK_ACTION Action = cTask.ActiveTask.Actions.Config[1];
                // One tuple compares six fields at once. The u suffixes match the unsigned
                // WaitTimer and Count.
                Assert.Equal((1, 3u, 2u, 7, 18, "Config\\Page 2"), (Action.ActionDesc.ExecuteType, Action.ActionDesc.WaitTimer, Action.Count, Action.DeviceID, Action.ID, Action.Path));
            }
            finally
            {
                // The task state and the folder are reset even when an assertion fails, so the
                // next test does not see this task.
                cTask.Tasks = new cTask.TASK_DESC[0];
                cTask.ActiveTask = new cTask.TASK();
                Directory.Delete(cMain.SETTING_FOLDER, true);
                cMain.SETTING_FOLDER = SavedFolder;
            }
        }

        /// <summary>
        /// Returns a reference into the first group's parameter array, so an assignment through
        /// Param changes the loaded page in place. An ID that is not found gives index -1, and the
        /// array access throws.
        /// </summary>
        static ref cMain.CONFIG_PARAMETER Param(int id)
        {
            return ref cMain.Config.Group[0].Parameter[Array.FindIndex(cMain.Config.Group[0].Parameter, p => p.ID == id)];
        }

        [Fact]
        public void TaskRunsItsActionsOnTheTickedDeviceOverTheSimulatedMeter()
        {
            // Every static the test touches is saved here and restored in finally, because the
            // network, module and folder settings are shared by all tests.
            string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), SavedFolder = cMain.SETTING_FOLDER, SavedTmp = cMain.TMP_FOLDER;
            cGroup.MODULE_SETTING Active = cGroup.ActiveModule;
            int Mode = cGroup.ExchangeMode;
            // MeterFolder and both program folders move under one temp directory, which finally
            // deletes as a whole.
            cSetting.MeterFolder = Path.Combine(Dir, "Meters");
            cMain.SETTING_FOLDER = Path.Combine(Dir, "SETTING") + Path.DirectorySeparatorChar;
            cMain.TMP_FOLDER = Path.Combine(Dir, "TMP") + Path.DirectorySeparatorChar;
            try
            {
                TestNetwork.ListModules();
                cGroup.ResetNetwork();
                TestNetwork.SimLine();
                cGroup.DEVICE Meter = TestNetwork.Meter();
                // Ticked starts from Meter and is then given its own address 6, key K2 and tick
                // before both go into the object.
                cGroup.DEVICE Ticked = Meter;
                Ticked.Address = 6;
                Ticked.UniqueKey = "K2";
                Ticked.Checked = true;
                TestNetwork.Object(Meter, Ticked);
                cGroup.ExchangeMode = cConst.NETWORK_EXCHANGE_MODE;
                // Device parameters are cleared before activation and again in finally.
                cMain.ClearDeviceParameters();
                TestNetwork.Activate(1, 1);
                TestNetwork.UseLine();
                TestNetwork.Connect();
                // The ticked device's configuration page keeps an edited, marked value.
                Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
                // The edit goes into the loaded page in place. The ON state marks it, and
                // SaveConfigToFile stores the page under key K2.
                Param(3).Value[0].Value = "40";
                Param(3).State = (byte)cMain.ConfigStateEnum.CONFIG_STATE_ON;
                cMain.SaveConfigToFile(0, "K2");

                // Write the marked parameters, then read the whole page.
                cTask.Tasks = new cTask.TASK_DESC[0];
                Assert.True(cTask.AddNewTask("SM3F-02", "Task"));
                Assert.True(cTask.AddNewTaskAction("Write", 5, 302, 1, "Config\\Settings"));
                Assert.True(cTask.AddNewTaskAction("Read", 5, 302, 1, "Config\\Settings"));
                // Only the first action is switched to the config part, so it writes the marked
                // value while the second reads the whole page.
                cTask.ActiveTask.Actions.Config[0].ActionDesc.ExecuteType = cConst.TASK_ACTION_PART_EXECUTE_CONFIG;
                // The task is saved under its own file name before ExecuteTask runs it for the
                // same version.
                Assert.True(cTask.SaveTaskSettingToFile("SM3F-02", cTask.ActiveTask.Desc.FileName));
                Assert.Equal(0, cTask.ExecuteTask("SM3F-02", 0, false));
                // The run leaves RequestType non-zero and the active device index at 0; finally
                // resets RequestType.
                Assert.NotEqual(0, cMain.RequestType);
                Assert.Equal(0, cGroup.ActiveModule.DeviceIndex);

                // The page is reloaded and filled from K2's file. It keeps the written 40 and
                // gains 15 in parameter 7, formatted with two decimals in the current culture.
                Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
                cMain.LoadConfigFromFile(0, "K2");
                Assert.Equal(("40", (15.0).ToString("F2")), (Param(3).Value[0].Value, Param(7).Value[0].Value));
                // The unticked meter, stored under key K, got no read, so its parameter 7 stays
                // empty.
                Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
                cMain.LoadConfigFromFile(0, "K");
                Assert.Equal("", Param(7).Value[0].Value);
            }
            finally
            {
                // Modules are freed and the network reset before the saved statics are put back,
                // and the temp directory goes last.
                TestNetwork.FreeModules();
                cMain.ClearDeviceParameters();
                cGroup.ResetNetwork();
                cGroup.ActiveModule = Active;
                cTask.Tasks = new cTask.TASK_DESC[0];
                cTask.ActiveTask = new cTask.TASK();
                cGroup.ExchangeMode = Mode;
                cMain.RequestType = 0;
                cMain.SETTING_FOLDER = SavedFolder;
                cMain.TMP_FOLDER = SavedTmp;
                cSetting.MeterFolder = "";
                Directory.Delete(Dir, true);
            }
        }
    }
}
