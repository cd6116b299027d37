// Stand-in for the maker's data-storage module (not available): an archive of text files in a
// folder, one file per key, one line per record.
using System;
using System.IO;
using SimKit;

namespace SimStorage
{
    public class AdminToolsModule
    {
        readonly Blob blob = new Blob("Folder=" + Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AdminTools", "Archive") + "\n");
        Action<int, byte[], string> monitor;
        bool connected;
        int lastError;

        public string Caption(int lcid) { return Lang.Pick("File archive|Файловый архив", lcid); }

        public byte[] GetSetting() { return blob.Write(); }

        public void SetSetting(byte[] data) { blob.Read(data); }

        public string SettingText() { return blob["Folder"]; }

        public int ShowSetting(IntPtr owner, int lcid)
        {
            SettingDialog.Show(owner, lcid, Caption(lcid), blob, new string[,] { { "Folder", "Archive folder|Папка архива", "text" } });
            return 0;
        }

        public string Error(int code, int lcid)
        {
            switch (code)
            {
                case 1: return Lang.Pick("The archive folder cannot be opened|Не удаётся открыть папку архива", lcid);
                case 2: return Lang.Pick("The archive is not connected|Архив не подключён", lcid);
                default: return Lang.Pick("Storage error|Ошибка хранилища", lcid) + " " + code;
            }
        }

        public void SetMonitor(Action<int, byte[], string> callback) { monitor = callback; }

        public int LastError() { return lastError; }

        public int Connect()
        {
            try
            {
                if (blob["Folder"].Trim() == "") throw new IOException();
                Directory.CreateDirectory(blob["Folder"]);
                connected = true;
                lastError = 0;
                if (monitor != null) monitor(MonitorAction.Info, new byte[0], blob["Folder"] + ": open");
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                lastError = 1;
            }
            return lastError;
        }

        public int Disconnect()
        {
            connected = false;
            return 0;
        }

        public bool Connected() { return connected; }

        /// <summary>Appends a record to the archive file of a key.</summary>
        public int Put(string key, string text)
        {
            if (!connected) return lastError = 2;
            foreach (char c in Path.GetInvalidFileNameChars()) key = key.Replace(c, '_');
            File.AppendAllText(Path.Combine(blob["Folder"], key + ".txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + text + Environment.NewLine);
            if (monitor != null) monitor(MonitorAction.Info, new byte[0], key + ": " + text.Length + " chars stored");
            return lastError = 0;
        }
    }
}
