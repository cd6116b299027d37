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
            string SavedFolder = cMain.SETTING_FOLDER;
            cMain.SETTING_FOLDER = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                cTask.Tasks = new cTask.TASK_DESC[0];
                Assert.True(cTask.AddNewTask("V1", "Task"));
                // fAddTaskAction numbers a config page 5; the same caption gets a number.
                Assert.True(cTask.AddNewTaskAction("Act", 5, 7, 17, "Config\\Page"));
                Assert.True(cTask.AddNewTaskAction("Act", 5, 7, 18, "Config\\Page 2"));
                Assert.False(cTask.AddNewTaskAction("Act", 9, 7, 1, "Section 9"));
                cTask.ActiveTask.Actions.Config[1].ActionDesc.ExecuteType = 1;
                cTask.ActiveTask.Actions.Config[1].ActionDesc.WaitTimer = 3;
                cTask.ActiveTask.Actions.Config[1].Count = 2;
                cTask.ActiveTask.Desc.Description = "Desc";
                string External = Path.Combine(cMain.SETTING_FOLDER, "copy.tks");
                Assert.True(cTask.SaveTaskSettingToFile("V1", External));

                cTask.LoadTaskListFromFiles("V1");
                Assert.Single(cTask.Tasks);
                Assert.False(cTask.LoadTaskSettingFromFile("V2", -1, true, External));
                Assert.True(cTask.LoadTaskSettingFromFile("V1", -1, true, External));
                Assert.NotEqual(cTask.Tasks[0].FileName, cTask.ActiveTask.Desc.FileName);
                Assert.Equal("Desc", cTask.ActiveTask.Desc.Description);
                Assert.Empty(cTask.ActiveTask.Actions.Session);
                Assert.Equal(new[] { "Act", "Act 2" }, System.Array.ConvertAll(cTask.ActiveTask.Actions.Config, a => a.ActionDesc.Caption));
                cTask.TASK_ACTION Action = cTask.ActiveTask.Actions.Config[1];
                Assert.Equal((1, 3u, 2u, 7, 18, "Config\\Page 2"), (Action.ActionDesc.ExecuteType, Action.ActionDesc.WaitTimer, Action.Count, Action.DeviceID, Action.ID, Action.Path));
            }
            finally
            {
                Directory.Delete(cMain.SETTING_FOLDER, true);
                cMain.SETTING_FOLDER = SavedFolder;
            }
        }
    }
}
