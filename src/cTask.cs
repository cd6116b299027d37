using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AdminTools
{
    /// <summary>
    /// Tasks of a device version: each task is a *.tks file (XML) in the version's task folder and
    /// holds lists of actions per page section. A task runs its actions, section by section, on
    /// the ticked devices of that version through the program's own requests.
    /// </summary>
    public static partial class cTask
    {
        /// <summary>
        /// The task loaded last by LoadTaskSettingFromFile or AddNewTask; fTask, fTaskAction and
        /// ucTaskAction edit it and SaveTaskSettingToFile writes it.
        /// </summary>
        public static TASK ActiveTask;
        /// <summary>
        /// The tasks of the version listed last by LoadTaskListFromFiles.
        /// </summary>
        public static TASK_DESC[] Tasks = new TASK_DESC[0];

        /// <summary>
        /// The request (cMain.ExecuteRequest) of each execute kind of each action kind, rows as
        /// cConst.TASK_ACTION_EXECUTE_CAP: session open, close; date and time read, synchronize
        /// (correct), write the computer's; information read all; command execute; configuration
        /// read all, write all, write the marked (cConst.TASK_ACTION_PART_EXECUTE_CONFIG); state read
        /// all; data read, read and export; journal read.
        /// </summary>
        private static readonly int[][] RequestCode = { new[] { 2, 3 }, new[] { 4, 6, 5 }, new[] { 8 }, new[] { 10 },
                                                        new[] { 13, 14, 12 }, new[] { 17 }, new[] { 19, 19 }, new[] { 23 } };
        private static TASK_ACTION[] NoActions;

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
            /// <summary>
            /// State image of the task in ucTask (0 = stopped).
            /// </summary>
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
            /// <summary>
            /// Version ID and page ID of the bookmark the action runs, and its path in the version
            /// tree below the root.
            /// </summary>
            public int DeviceID;
            public int ID;
            public string Path;
            /// <summary>
            /// Counter view: the first Count parameters of each group (Config) or measuring channels
            /// (Data) are taken; 0 takes those marked on the device's page.
            /// </summary>
            public uint Count;
        }
        public partial struct TASK_ACTION_DESC
        {
            public string Caption;
            public byte ExecuteType;
            /// <summary>
            /// Seconds to wait after the action.
            /// </summary>
            public uint WaitTimer;
        }

        /// <summary>
        /// The action list of a kind (cTaskActionType) in ActiveTask; kinds past Journal get an
        /// always empty list.
        /// </summary>
        public static ref TASK_ACTION[] Actions(byte ActionType)
        {
            switch (ActionType)
            {
                case cTaskActionType.Session: return ref ActiveTask.Actions.Session;
                case cTaskActionType.DT: return ref ActiveTask.Actions.DT;
                case cTaskActionType.Info: return ref ActiveTask.Actions.Info;
                case cTaskActionType.Command: return ref ActiveTask.Actions.Command;
                case cTaskActionType.Config: return ref ActiveTask.Actions.Config;
                case cTaskActionType.State: return ref ActiveTask.Actions.State;
                case cTaskActionType.Data: return ref ActiveTask.Actions.Data;
                case cTaskActionType.Journal: return ref ActiveTask.Actions.Journal;
            }
            NoActions = new TASK_ACTION[0];
            return ref NoActions;
        }

        /// <summary>
        /// Folder of the task files of a device version.
        /// </summary>
        public static string TaskFolder(string VersionDesc)
        {
            return Path.Combine(Path.Combine(cMain.SETTING_FOLDER, "TASK"), string.Join("_", VersionDesc.Split(Path.GetInvalidFileNameChars())));
        }

        private static void NewActiveTask(string Caption, string FileName)
        {
            ActiveTask = new TASK();
            ActiveTask.Desc.Caption = Caption;
            ActiveTask.Desc.Description = "";
            ActiveTask.Desc.FileName = FileName;
            for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++) Actions(t) = new TASK_ACTION[0];
        }

        /// <summary>
        /// A file name in the version's task folder that no file has yet.
        /// </summary>
        private static string NewTaskFileName(string VersionDesc)
        {
            string Folder = TaskFolder(VersionDesc);
            Directory.CreateDirectory(Folder);
            string Name = Path.Combine(Folder, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            for (int n = 1; File.Exists(Name + ".tks"); n++) Name = Path.Combine(Folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + n);
            return Name + ".tks";
        }

        /// <summary>
        /// Lists the task files of the version in Tasks, ordered by file name.
        /// </summary>
        public static void LoadTaskListFromFiles(string VersionDesc)
        {
            List<TASK_DESC> List = new List<TASK_DESC>();
            string Folder = TaskFolder(VersionDesc);
            if (Directory.Exists(Folder))
                foreach (string FileName in Directory.GetFiles(Folder, "*.tks").OrderBy(f => f))
                {
                    try
                    {
                        XElement Root = XDocument.Load(FileName).Root;
                        List.Add(new TASK_DESC { Caption = (string)Root.Attribute("Caption"), Description = (string)Root.Attribute("Description"),
                                                 FileName = FileName, RequestType = (int?)Root.Attribute("RequestType") ?? 0 });
                    }
                    catch (Exception)
                    {
                        // A file that is not a task is left out of the list.
                    }
                }
            Tasks = List.ToArray();
        }

        /// <summary>
        /// Creates an empty task with the caption, numbered when the caption is taken, saves it and
        /// appends it to Tasks.
        /// </summary>
        public static bool AddNewTask(string VersionDesc, string Caption)
        {
            string NewCaption = Caption;
            for (int n = 2; Tasks.Any(t => t.Caption == NewCaption); n++) NewCaption = Caption + " " + n;
            NewActiveTask(NewCaption, NewTaskFileName(VersionDesc));
            if (!SaveTaskSettingToFile(VersionDesc, ActiveTask.Desc.FileName)) return false;
            Tasks = Tasks.Concat(new[] { ActiveTask.Desc }).ToArray();
            return true;
        }

        public static void DeleteTask(string FileName)
        {
            File.Delete(FileName);
        }

        /// <summary>
        /// Appends an action for a bookmark of the version tree to ActiveTask. NodeKind is the kind
        /// fAddTaskAction gives the bookmark, 1 (session) to 8 (journal); the action's caption is
        /// numbered until it is unique in the task.
        /// </summary>
        public static bool AddNewTaskAction(string Caption, byte NodeKind, int DeviceID, int ID, string ActionPath)
        {
            // fAddTaskAction counts its kinds from 1 (0 adds nothing), the sections count from 0.
            byte ActionType = (byte)(NodeKind - 1);
            if (NodeKind == 0 || ActionType > cTaskActionType.Journal) return false;
            string NewCaption = Caption;
            for (int n = 2; FindCaptionInTaskActionList(NewCaption); n++) NewCaption = Caption + " " + n;
            ref TASK_ACTION[] List = ref Actions(ActionType);
            TASK_ACTION Action = new TASK_ACTION { DeviceID = DeviceID, ID = ID, Path = ActionPath };
            Action.ActionDesc.Caption = NewCaption;
            List = List.Concat(new[] { Action }).ToArray();
            return true;
        }

        /// <summary>
        /// True when an action of ActiveTask has this caption.
        /// </summary>
        public static bool FindCaptionInTaskActionList(string Caption)
        {
            for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++)
                if (Actions(t).Any(a => a.ActionDesc.Caption == Caption)) return true;
            return false;
        }

        /// <summary>
        /// Loads task TaskIdx of Tasks into ActiveTask or, with External set, the task file
        /// FileName, which gets a new file name in the version's task folder. A file of another
        /// device version is refused.
        /// </summary>
        public static bool LoadTaskSettingFromFile(string VersionDesc, int TaskIdx, bool External, string FileName)
        {
            if (!External)
            {
                if (TaskIdx < 0 || TaskIdx >= Tasks.Length) return false;
                FileName = Tasks[TaskIdx].FileName;
            }
            try
            {
                XElement Root = XDocument.Load(FileName).Root;
                if ((string)Root.Attribute("Version") != VersionDesc) return false;
                NewActiveTask((string)Root.Attribute("Caption"), External ? NewTaskFileName(VersionDesc) : FileName);
                ActiveTask.Desc.Description = (string)Root.Attribute("Description") ?? "";
                ActiveTask.Desc.RequestType = (int?)Root.Attribute("RequestType") ?? 0;
                foreach (XElement Item in Root.Elements("Action"))
                {
                    TASK_ACTION Action = new TASK_ACTION { DeviceID = (int)Item.Attribute("DeviceID"), ID = (int)Item.Attribute("ID"),
                                                           Path = (string)Item.Attribute("Path"), Count = (uint)Item.Attribute("Count") };
                    Action.ActionDesc.Caption = (string)Item.Attribute("Caption");
                    Action.ActionDesc.ExecuteType = (byte)(int)Item.Attribute("ExecuteType");
                    Action.ActionDesc.WaitTimer = (uint)Item.Attribute("WaitTimer");
                    ref TASK_ACTION[] List = ref Actions((byte)(int)Item.Attribute("Type"));
                    List = List.Concat(new[] { Action }).ToArray();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes ActiveTask to FileName as a task of the version.
        /// </summary>
        public static bool SaveTaskSettingToFile(string VersionDesc, string FileName)
        {
            XElement Root = new XElement("Task", new XAttribute("Version", VersionDesc), new XAttribute("Caption", ActiveTask.Desc.Caption ?? ""),
                                         new XAttribute("Description", ActiveTask.Desc.Description ?? ""), new XAttribute("RequestType", ActiveTask.Desc.RequestType));
            for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++)
                foreach (TASK_ACTION a in Actions(t))
                    Root.Add(new XElement("Action", new XAttribute("Type", t), new XAttribute("Caption", a.ActionDesc.Caption ?? ""),
                                          new XAttribute("ExecuteType", a.ActionDesc.ExecuteType), new XAttribute("WaitTimer", a.ActionDesc.WaitTimer),
                                          new XAttribute("DeviceID", a.DeviceID), new XAttribute("ID", a.ID), new XAttribute("Path", a.Path ?? ""),
                                          new XAttribute("Count", a.Count)));
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
                new XDocument(Root).Save(FileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs task TaskIdx on the ticked devices of the active type and version (in device mode,
        /// or with none ticked, on the active device): its actions section by section, each with
        /// the page loaded and kept as the device's page files hold it. cMain.RequestType stays
        /// non-zero unless Stop on the progress strip ends the run. With Ask, a failed action asks
        /// whether to go on. Returns the number of failed actions (1 when the task cannot be read).
        /// </summary>
        public static int ExecuteTask(string VersionDesc, int TaskIdx, bool Ask)
        {
            if (!LoadTaskSettingFromFile(VersionDesc, TaskIdx, false, "")) return 1;
            cGroup.MODULE_SETTING Active = cGroup.ActiveModule;
            cMain.DEVICE_DESC ActiveDesc = cMain.DeviceDesc;
            cMain.SESSION_PARAM ActiveSession = cMain.SessionParam;
            int SectionID = cMain.SectionID, PageID = cMain.PageID;
            List<int[]> Devices = new List<int[]>();
            for (int o = 0; cGroup.ExchangeMode == cConst.NETWORK_EXCHANGE_MODE && o < cGroup.Network.Objects.Length; o++)
                for (int d = 0; d < cGroup.Network.Objects[o].Devices.Length; d++)
                    if (cGroup.Network.Objects[o].Devices[d].Checked && cGroup.Network.Objects[o].Devices[d].VersionDesc == VersionDesc &&
                        cGroup.GetDeviceModuleIdx(o, d) == Active.ModuleIdx)
                        Devices.Add(new[] { o, d });
            if (Devices.Count == 0) Devices.Add(new[] { Active.ObjectIndex, Active.DeviceIndex });
            int Steps = 0, Errors = 0;
            bool Go = true;
            for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++) Steps += Devices.Count * Actions(t).Length;
            cMain.RequestType = (int)TCPConnect.RequestTypes.rtProgressLock;
            cMain.CreateProgressDlg(Steps, Steps);
            try
            {
                foreach (int[] Device in Devices)
                {
                    cGroup.ActiveModule.ObjectIndex = Device[0];
                    cGroup.ActiveModule.DeviceIndex = Device[1];
                    if (!cGroup.CheckActiveObjectAndDeviceIndex()) break;
                    cGroup.OBJECT o = cGroup.Network.Objects[Device[0]];
                    cGroup.DEVICE d = o.Devices[Device[1]];
                    cMain.DeviceDesc = new cMain.DEVICE_DESC { UniqueKey = d.UniqueKey, ObjectName = o.Caption, DeviceName = d.Caption, SerialNumber = d.SerialNumber, VersionDesc = d.VersionDesc, ErrorDescription = "" };
                    cMain.SessionParam = new cMain.SESSION_PARAM { UserName = d.UserName, UserPass = d.UserPass, TimeOut = d.SessionTimeOut };
                    for (byte t = cTaskActionType.Session; t <= cTaskActionType.Journal; t++)
                        foreach (TASK_ACTION Action in Actions(t))
                        {
                            if (!Go || cMain.RequestType == 0) break;
                            cMain.SetProgressActionCaption(d.Caption + ": " + Action.ActionDesc.Caption);
                            if (!ExecuteAction(t, Action))
                            {
                                Errors++;
                                Go = !Ask || MessageBox.Show(cMain.DeviceDesc.ErrorDescription + Environment.NewLine + cConst.TASK_EXECUTE_CONTINUE_QUESTION, cConst.WARNING_CAPTION,
                                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                            }
                            for (DateTime End = DateTime.Now.AddSeconds(Action.ActionDesc.WaitTimer); Go && DateTime.Now < End && !cMain.GetProgressStop(); System.Threading.Thread.Sleep(50))
                                Application.DoEvents();
                            cMain.AddToProgressDlg(1, false);
                            if (cMain.GetProgressStop()) cMain.RequestType = 0;
                        }
                }
            }
            catch
            {
                // An action that throws ends the run, and the caller, which shows the error,
                // finds the lock released.
                cMain.RequestType = 0;
                throw;
            }
            finally
            {
                cMain.CloseProgressDlg();
                cGroup.ActiveModule.ObjectIndex = Active.ObjectIndex;
                cGroup.ActiveModule.DeviceIndex = Active.DeviceIndex;
                cMain.DeviceDesc = ActiveDesc;
                cMain.SessionParam = ActiveSession;
                cMain.SectionID = SectionID;
                cMain.PageID = PageID;
            }
            return Errors;
        }

        /// <summary>
        /// One action on the active device: its page is loaded with the device's values, the request
        /// sent, and the page's values kept; false when the page or the request fails.
        /// </summary>
        private static bool ExecuteAction(byte ActionType, TASK_ACTION Action)
        {
            string Key = cMain.DeviceDesc.UniqueKey;
            byte Kind = Action.ActionDesc.ExecuteType;
            if (Kind >= RequestCode[ActionType].Length) return false;
            int Error = 0;
            cMain.SectionID = ActionType;
            cMain.PageID = Action.ID;
            switch (ActionType)
            {
                case cTaskActionType.DT:
                    cMain.LoadDateTimeFromFile(Key);
                    break;
                case cTaskActionType.Info:
                    if ((Error = cMain.LoadInfoStruct(Action.DeviceID)) == 0) cMain.LoadInfoFromFile(Key);
                    break;
                case cTaskActionType.Command:
                    if ((Error = cMain.LoadCommandStruct(Action.DeviceID, Action.ID)) == 0) cMain.LoadCommandFromFile(Key);
                    break;
                case cTaskActionType.Config:
                    if ((Error = cMain.LoadConfigStruct(Action.DeviceID, Action.ID)) != 0) break;
                    cMain.LoadConfigFromFile(0, Key);
                    for (int g = 0; Kind == cConst.TASK_ACTION_PART_EXECUTE_CONFIG && Action.Count > 0 && g < cMain.Config.Group.Length; g++)
                        for (int i = 0; i < cMain.Config.Group[g].Parameter.Length; i++)
                            cMain.Config.Group[g].Parameter[i].State = (byte)(i < Action.Count ? cMain.ConfigStateEnum.CONFIG_STATE_ON : cMain.ConfigStateEnum.CONFIG_STATE_OFF);
                    break;
                case cTaskActionType.State:
                    if ((Error = cMain.LoadStateStruct(Action.DeviceID, Action.ID)) == 0) cMain.LoadStateFromFile(0, Key);
                    break;
                case cTaskActionType.Data:
                    if ((Error = cMain.LoadDataStruct(Action.DeviceID, Action.ID)) != 0) break;
                    cMain.LoadDataFromFile(0, Key);
                    for (int m = 0; Kind != cConst.TASK_ACTION_DATA_TYPE_EXPORT && Action.Count > 0 && m < cMain.Data.MC.Length; m++)
                        cMain.Data.MC[m].Checked = m < Action.Count;
                    break;
                case cTaskActionType.Journal:
                    if ((Error = cMain.LoadJournalStruct(Action.DeviceID, Action.ID)) == 0) cMain.LoadJournalFromFile(Key);
                    break;
            }
            if (Error != 0) return false;
            cMain.ExecuteRequest(RequestCode[ActionType][Kind], false);
            if (cMain.DeviceDesc.ErrorDescription != "") return false;
            switch (ActionType)
            {
                case cTaskActionType.DT: cMain.SaveDateTimeToFile(Key); break;
                case cTaskActionType.Info: cMain.SaveInfoToFile(Key); break;
                case cTaskActionType.Config: cMain.SaveConfigToFile(0, Key); break;
                case cTaskActionType.State: cMain.SaveStateToFile(0, Key); break;
                case cTaskActionType.Data: cMain.SaveDataToFile(0, Key); break;
                case cTaskActionType.Journal: cMain.SaveJournalToFile(Key); break;
            }
            if (ActionType == cTaskActionType.Data && Kind == cConst.TASK_ACTION_DATA_TYPE_EXPORT) DbExport.ExecuteExport(ActionType);
            return true;
        }
    }
}
