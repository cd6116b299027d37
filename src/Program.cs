using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;

namespace AdminTools
{
    static class Program
    {
        //Свойства и методы

        private const int SW_SHOWNOACTIVATE = 4;

        // Задает свойства для динамических библиотек
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// Точка входа в приложение
        [STAThread]
        static void Main()
        {
            bool mutex1Created = false;
            bool mutex2Created = false;
            bool mutex3Created = false;

            //Уникальный код для первого мьютекса
            StringBuilder szMutexFirstName = new StringBuilder();

            //Уникальный код для второго мьютекса
            StringBuilder szMutex2Name = new StringBuilder("140ad948dd8845ed92d295769e54e00e34");
            StringBuilder szMutex3Name = new StringBuilder("178facaa2b7749b1a4c72f50f537ef6434");

            // hMutex1 holds the second name and hMutex2 the third; mutex2Created and mutex3Created
            // report on them in that order.
            Mutex hMutex1 = null;
            Mutex hMutex2 = null;

            //Создаем уникальный код для первого мьютекса
            using (MD5 md5 = MD5.Create())
            {
                // The first mutex name is the MD5 of the executable's folder as 32 hex characters
                // (16 bytes, two each), so copies started from the same folder block each other
                // while copies in different folders can run side by side.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Path.GetDirectoryName(Application.ExecutablePath)));
                for (int i = 0; i < hash.Length; i++)
                    szMutexFirstName.Append(hash[i].ToString("x2"));
            }

            //Создаем первый именованный мьютекс
            Mutex hMutexFirst = new Mutex(true, szMutexFirstName.ToString(), out mutex1Created);

            //Если приложение уже запущено, то мьютекс уже есть, останавливаем приложение
            if (!mutex1Created)
            {
                MessageBox.Show(cConst.ERR_SECOND_INSTANSE, 
                    cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                //ищем и устанавливаем на передний план 
                //уже запущенный процесс и выходим из программы
                System.Diagnostics.Process currProcess =
                    System.Diagnostics.Process.GetCurrentProcess();
                foreach (System.Diagnostics.Process otherProcess
                    in System.Diagnostics.Process.GetProcessesByName(
                    currProcess.ProcessName))
                {
                    if (otherProcess.Id != currProcess.Id)
                    {
                        // Window state 4 shows the window without activating it, and
                        // SetForegroundWindow then brings it to the front; only the first other
                        // process found is handled.
                        ShowWindow(otherProcess.MainWindowHandle, SW_SHOWNOACTIVATE);
                        SetForegroundWindow(otherProcess.MainWindowHandle);
                        return;
                    }
                }
                // This is also reached when no other process with the same name is found; the app
                // exits either way.
                return; //мы нашли другой процесс, выходим
            }

            //Создаем остальные именованные мьютексы
            hMutex1 = new Mutex(true, szMutex2Name.ToString(), out mutex2Created);
            hMutex2 = new Mutex(true, szMutex3Name.ToString(), out mutex3Created);

            //Если есть мьютекс описывающий работу установщика, то приложение не запускаем
            if (!mutex3Created)
            {
                MessageBox.Show(cConst.ERR_INSTALLER_WAS_RUN,
                    cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Application.Exit();
                return;
            }

            // The third mutex only signals that the installer is running; ownership is dropped
            // right after the check, and only the first two stay owned while the main form runs.
            hMutex2.ReleaseMutex();
            
            // These calls must come before the main form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the main form closes, and the mutexes stay owned until then.
            Application.Run(new fMain());

            // ReleaseMutex throws if the thread does not own the mutex, and a mutex that already
            // existed is not owned here even with initiallyOwned true, so each release is guarded
            // by its created flag.
            if (mutex2Created)
                hMutex1.ReleaseMutex();
            if (mutex1Created)
                hMutexFirst.ReleaseMutex();
        }
    }

    /// <summary>
    /// Класс, описывающий событие журнала
    /// </summary>
    class DbLogEvent
    {
        //Свойства и методы
        public const string TableName = "LogEvent";

        public string DT;
        public string LogName;
        public string EventDesc;
        public string DeviceSerialNumber;

        /// <summary>
        /// Running this script drops the existing table, so all stored events are lost.
        /// </summary>
        public const string CreateTable = "DROP TABLE IF EXISTS LogEvent;CREATE TABLE LogEvent(Id INTEGER PRIMARY KEY AUTOINCREMENT, DT TEXT, LogName TEXT, EventDesc TEXT, DeviceSerialNumber TEXT);";

        /// <summary>
        /// Сформировать строку с SQL запросом по вставке данных в таблицу БД LogEvent
        /// </summary>
        /// <returns> Строка с текстом SQL запроса </returns>
        public string InsertData()
        {
            string sInSqlText =
                "INSERT INTO LogEvent(DT, LogName, EventDesc, DeviceSerialNumber) VALUES (" +
                DbExport.SetQuotes(this.DT) + ", " +
                DbExport.SetQuotes(this.LogName) + ", " +
                DbExport.SetQuotes(this.EventDesc) + ", " +
                DbExport.SetQuotes(this.DeviceSerialNumber) + ");";

            return sInSqlText;
        }

        /// <summary>
        /// Проверяет - уже занесено данное событие в БД или еще нет
        /// </summary>
        /// <param name="DbConnection">Объект связи </param>
        /// <returns>
        /// Если события нет, то метод вернет пустую строку - ""
        /// Если событие уже есть и у этого события НЕ изменились параметры, то метод вернет "-EQUAL-"
        /// Если событие уже есть и у этого события        изменились параметры, то метод вернет ИД этого события в БД
        /// </returns>
        public string DataExists(SQLiteConnection DbConnection)
        {
            SQLiteCommand Command = DbConnection.CreateCommand();
            Command.CommandText = "SELECT * FROM LogEvent WHERE DT=@DT" +
                                                         " AND LogName=@LogName" +
                                                         " AND EventDesc=@EventDesc" +
                                                         " AND DeviceSerialNumber=@DeviceSerialNumber;";
            Command.Parameters.AddWithValue("@DT", this.DT);
            Command.Parameters.AddWithValue("@LogName", this.LogName);
            Command.Parameters.AddWithValue("@EventDesc", this.EventDesc);
            Command.Parameters.AddWithValue("@DeviceSerialNumber", this.DeviceSerialNumber);

            DataTable Dt = new DataTable();
            SQLiteDataAdapter SqlAdapter = new SQLiteDataAdapter(Command);
            SqlAdapter.Fill(Dt);

            // An empty result means the event is not stored yet.
            if (Dt.Rows.Count <= 0)
                return "";

            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                if (Dt.Rows[i]["DT"].ToString() == this.DT &&
                    Dt.Rows[i]["LogName"].ToString() == this.LogName &&
                    Dt.Rows[i]["EventDesc"].ToString() == this.EventDesc &&
                    Dt.Rows[i]["DeviceSerialNumber"].ToString() == this.DeviceSerialNumber)
                    return "-EQUAL-";
            }

            // This is reached only when rows exist but none matches all four fields as text.
            return Dt.Rows[0]["Id"].ToString();
        }

        /// <summary>
        /// Сформировать строку с SQL запросом по обновлению данных в таблице БД LogEvent
        /// </summary>
        /// <returns> Строка с текстом SQL запроса </returns>
        public string Update(string id)
        {
            string sUpSqlText =
                "UPDATE LogEvent " +
                "SET " +
                "DT=" + DbExport.SetQuotes(this.DT) + ", " +
                "LogName=" + DbExport.SetQuotes(this.LogName) + ", " +
                "EventDesc=" + DbExport.SetQuotes(this.EventDesc) + ", " +
                "DeviceSerialNumber=" + DbExport.SetQuotes(this.DeviceSerialNumber) + " " +
                "WHERE Id=" + id + ";";

            return sUpSqlText;
        }
    }

    /// <summary>
    /// Класс, описывающий измерения
    /// </summary>
    class DbMeasDataValue
    {
        //Свойства и методы
        public const string TableName = "MeasDataValue";

        public string Val;
        public string DT;
        public string Tariff;
        public string MeasDataType;
        public string PhysType;
        public string MeasDataStatus;
        public string TimeUnitMult;
        public string DeviceSerialNumber;

        /// <summary>
        /// Running this script drops the existing table, so all stored measurements are lost.
        /// </summary>
        public const string CreateTable = "DROP TABLE IF EXISTS MeasDataValue;CREATE TABLE MeasDataValue(Id INTEGER PRIMARY KEY AUTOINCREMENT, Val REAL, DT TEXT, Tariff TEXT, MeasDataType TEXT, PhysType TEXT, MeasDataStatus TEXT, TimeUnitMult TEXT, DeviceSerialNumber TEXT);";

        /// <summary>
        /// Сформировать строку с SQL запросом по вставке данных в таблицу БД MeasDataValue
        /// </summary>
        /// <returns> Строка с текстом SQL запроса </returns>
        public string InsertData()
        {
            string sInSqlText =
                "INSERT INTO MeasDataValue(Val, DT, Tariff, MeasDataType, PhysType, MeasDataStatus, TimeUnitMult, DeviceSerialNumber) VALUES (" +
                DbExport.StrComaToDot(this.Val) + ", " +
                DbExport.SetQuotes(this.DT) + ", " +
                DbExport.SetQuotes(this.Tariff) + ", " +
                DbExport.SetQuotes(this.MeasDataType) + ", " +
                DbExport.SetQuotes(this.PhysType) + ", " +
                DbExport.SetQuotes(this.MeasDataStatus) + ", " +
                DbExport.SetQuotes(this.TimeUnitMult) + ", " +
                DbExport.SetQuotes(this.DeviceSerialNumber) + ");";

            return sInSqlText;
        }

        /// <summary>
        /// Проверяет - уже занесено данное измерение в БД или еще нет
        /// </summary>
        /// <param name="DbConnection">Объект связи </param>
        /// <returns>
        /// Если измерения нет, то метод вернет пустую строку - ""
        /// Если измерение уже есть и у этого измерения НЕ изменились параметры, то метод вернет "-EQUAL-"
        /// Если измерение уже есть и у этого измерения        изменились параметры, то метод вернет ИД этого измерения в БД
        /// </returns>
        public string DataExists(SQLiteConnection DbConnection)
        {
            SQLiteCommand Command = DbConnection.CreateCommand();
            // DT, Tariff, MeasDataType, PhysType and DeviceSerialNumber identify a measurement;
            // Val, MeasDataStatus and TimeUnitMult are the values checked for changes.
            Command.CommandText = "SELECT * FROM MeasDataValue WHERE DT=@DT" +
                                                                " AND Tariff=@Tariff" +
                                                                " AND MeasDataType=@MeasDataType" +
                                                                " AND PhysType=@PhysType" +
                                                                " AND DeviceSerialNumber=@DeviceSerialNumber;";
            Command.Parameters.AddWithValue("@DT", this.DT);
            Command.Parameters.AddWithValue("@Tariff", this.Tariff);
            Command.Parameters.AddWithValue("@MeasDataType", this.MeasDataType);
            Command.Parameters.AddWithValue("@PhysType", this.PhysType);
            Command.Parameters.AddWithValue("@DeviceSerialNumber", this.DeviceSerialNumber);

            DataTable Dt = new DataTable();
            SQLiteDataAdapter SqlAdapter = new SQLiteDataAdapter(Command);
            SqlAdapter.Fill(Dt);

            if (Dt.Rows.Count <= 0)
                return "";

            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                // Values are compared as text, so a Val that reads back from the REAL column in a
                // different text form counts as changed and leads to an update.
                if (Dt.Rows[i]["Val"].ToString() == this.Val &&
                    Dt.Rows[i]["MeasDataStatus"].ToString() == this.MeasDataStatus &&
                    Dt.Rows[i]["TimeUnitMult"].ToString() == this.TimeUnitMult)
                    return "-EQUAL-";
            }

            // When rows exist but none is equal, only the first row's Id is returned, even if
            // several rows share the key.
            return Dt.Rows[0]["Id"].ToString();
        }

        /// <summary>
        /// Сформировать строку с SQL запросом по обновлению данных в таблице БД MeasDataValue
        /// </summary>
        /// <returns> Строка с текстом SQL запроса </returns>
        public string Update(string id)
        {
            // Only the value fields are rewritten; the key fields of the row stay as they were.
            string sUpSqlText =
                "UPDATE MeasDataValue " +
                "SET " +
                "Val=" + DbExport.StrComaToDot(this.Val) + ", " +
                "MeasDataStatus=" + DbExport.SetQuotes(this.MeasDataStatus) + ", " +
                "TimeUnitMult=" + DbExport.SetQuotes(this.TimeUnitMult) + " " +
                "WHERE Id=" + id + ";";

            return sUpSqlText;
        }
    }
}
