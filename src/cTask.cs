using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cTask
    {
        public static TASK ActiveTask;
        public static bool AddNewTask(string p0, string p1) => throw new NotImplementedException();
        public static bool AddNewTaskAction(string p0, byte p1, int p2, int p3, string p4) => throw new NotImplementedException();
        public static void DeleteTask(string p0) => throw new NotImplementedException();
        public static int ExecuteTask(string p0, int p1, bool p2) => throw new NotImplementedException();
        public static bool FindCaptionInTaskActionList(string p0) => throw new NotImplementedException();
        public static void LoadTaskListFromFiles(string p0) => throw new NotImplementedException();
        public static bool LoadTaskSettingFromFile(string p0, int p1, bool p2, string p3) => throw new NotImplementedException();
        public static bool SaveTaskSettingToFile(string p0, string p1) => throw new NotImplementedException();
        public static TASK_DESC[] Tasks;
        public partial struct TASK
        {
            public cTask.TASK_ACTIONS Actions;
            public cTask.TASK_DESC Desc;
        }
        public partial struct TASK_DESC
        {
            public string Caption;
            public string Description;
            public string FileName;
            public int RequestType;
        }
        public partial struct TASK_ACTIONS
        {
            public cTask.TASK_ACTION[] Command;
            public cTask.TASK_ACTION[] Config;
            public cTask.TASK_ACTION[] DT;
            public cTask.TASK_ACTION[] Data;
            public cTask.TASK_ACTION[] Info;
            public cTask.TASK_ACTION[] Journal;
            public cTask.TASK_ACTION[] Session;
            public cTask.TASK_ACTION[] State;
        }
        public partial struct TASK_ACTION
        {
            public cTask.TASK_ACTION_DESC ActionDesc;
        }
        public partial struct TASK_ACTION_DESC
        {
            public string Caption;
            public byte ExecuteType;
            public uint WaitTimer;
        }
    }
}
