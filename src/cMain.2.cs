using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cMain
    {
        public static void AddToProgressDlg(int p0, bool p1) => throw new NotImplementedException();
        public static bool CheckEditor(cMain.EDITOR p0, cMain.EDITOR p1) => throw new NotImplementedException();
        public static bool CheckSN(string p0) => throw new NotImplementedException();
        public static bool CheckSelItems(string p0, int p1) => throw new NotImplementedException();
        public static void CloseProgressDlg() => throw new NotImplementedException();
        public static string CreateHashString(string p0) => throw new NotImplementedException();
        public static void CreateProgressDlg(double p0, double p1) => throw new NotImplementedException();
        public static string DEVICE_PHOTO_FOLDER;
        public static string DEVICE_SPECIFICATION_FOLDER;
        public static string GetDateTimeStringFromat() => throw new NotImplementedException();
        public static void GetPlatformID() => throw new NotImplementedException();
        public static Control GetProgressControl() => throw new NotImplementedException();
        public static bool GetProgressStop() => throw new NotImplementedException();
        public static string INTERFACE_SETTING_FOLDER;
        public static bool IsProgressDlgExists() => throw new NotImplementedException();
        public static void LoadCommandFromFile(string p0) => throw new NotImplementedException();
        public static void LoadConfigFromFile(int p0, string p1) => throw new NotImplementedException();
        public static void LoadConfigPageFromFile(int p0) => throw new NotImplementedException();
        public static void LoadDataFromFile(int p0, string p1) => throw new NotImplementedException();
        public static void LoadDataPageFromFile(int p0) => throw new NotImplementedException();
        public static void LoadDateTimeFromFile(string p0) => throw new NotImplementedException();
        public static void LoadInfoFromFile(string p0) => throw new NotImplementedException();
        public static void LoadInfoPageFromFile() => throw new NotImplementedException();
        public static void LoadJournalFromFile(string p0) => throw new NotImplementedException();
        public static void LoadJournalPageFromFile(int p0) => throw new NotImplementedException();
        public static void LoadStateFromFile(int p0, string p1) => throw new NotImplementedException();
        public static void LoadStatePageFromFile(int p0) => throw new NotImplementedException();
        public static bool LoadUserConfigFromFile(string p0) => throw new NotImplementedException();
        public static string PROG_FOLDER;
        public static bool RGTN;
        public static string SETTING_FOLDER;
        public static void SaveCommandToFile(string p0) => throw new NotImplementedException();
        public static void SaveConfigPageToFile(int p0) => throw new NotImplementedException();
        public static void SaveConfigToFile(int p0, string p1) => throw new NotImplementedException();
        public static void SaveDataPageToFile(int p0) => throw new NotImplementedException();
        public static void SaveDataToFile(int p0, string p1) => throw new NotImplementedException();
        public static void SaveDateTimeToFile(string p0) => throw new NotImplementedException();
        public static void SaveInfoPageToFile() => throw new NotImplementedException();
        public static void SaveInfoToFile(string p0) => throw new NotImplementedException();
        public static void SaveJournalPageToFile(int p0) => throw new NotImplementedException();
        public static void SaveJournalToFile(string p0) => throw new NotImplementedException();
        public static void SaveStatePageToFile(int p0) => throw new NotImplementedException();
        public static void SaveStateToFile(int p0, string p1) => throw new NotImplementedException();
        public static bool SaveUserConfigToFile(string p0) => throw new NotImplementedException();
        public static bool[] SelItem;
        public static string Serial;
        public static void SetProgressActionCaption(string p0) => throw new NotImplementedException();
        public static string TMP_FOLDER;
    }
}
