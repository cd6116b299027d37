using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Выгрузка в БД SQLite измерений (раздел 6, таблица MeasDataValue) и журнала событий
    /// (раздел 7, таблица LogEvent) активной страницы устройства
    /// </summary>
    public static class DbExport
    {
        internal const string DB_FILE_FILTER = "SQLite (*.db)|*.db";
        const string DT_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>Text as an SQL string literal: 'text', with inner quotes doubled.</summary>
        public static string SetQuotes(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>Number text of the current culture as an SQL number literal (decimal comma to dot).</summary>
        public static string StrComaToDot(string text)
        {
            return text.Replace(',', '.');
        }

        /// <summary>Saves the measured data (6) or the journal (7) of the active page into a database the user picks.</summary>
        public static void ExecuteExport(int section)
        {
            string file = GetDbFilePath();
            if (file == "")
                return;

            Cursor.Current = Cursors.WaitCursor;
            if (section == 6)
                Save(file, DbMeasDataValue.TableName, DbMeasDataValue.CreateTable, GetMeasData());
            if (section == 7)
            {
                Save(file, DbLogEvent.TableName, DbLogEvent.CreateTable, GetLogEvents());
                cAudit.DbFilePath = file;
            }
            Cursor.Current = Cursors.Default;
        }

        static string GetDbFilePath()
        {
            SaveFileDialog dlg = fMain.ThisObj.SaveFileDialog1;
            // The Excel exports put their own filter into this shared dialog, so the database one is set again.
            dlg.Filter = DB_FILE_FILTER;
            dlg.DefaultExt = "*.db";
            dlg.FileName = "";
            // An existing database is added to, not replaced.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog(Form.ActiveForm) != DialogResult.OK)
                return "";
            return dlg.FileName;
        }

        /// <summary>Values of the checked measuring channels and tariffs, one row each; a missing value (NaN) is left out.</summary>
        static List<DbMeasDataValue> GetMeasData()
        {
            List<DbMeasDataValue> rows = new List<DbMeasDataValue>();
            cMain.DATA_RECORD[] records = cMain.Data.Record ?? new cMain.DATA_RECORD[0];
            foreach (cMain.DATA_RECORD rec in records)
                for (int m = 0; m < cMain.Data.MCCount; m++)
                    for (int t = 0; t < cMain.Data.TariffCount; t++)
                    {
                        int channel = m * cMain.Data.TariffCount + t;
                        if (!cMain.Data.MC[m].Checked || !cMain.Data.Tariff[t].Checked || rec.Value == null ||
                            channel >= rec.Value.Length || double.IsNaN(rec.Value[channel]))
                            continue;
                        DbMeasDataValue row = new DbMeasDataValue();
                        // In the current culture, as DataExists reads the REAL column back.
                        row.Val = rec.Value[channel].ToString();
                        row.DT = rec.DT.ToString(DT_FORMAT);
                        row.Tariff = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Data.Tariff[t].CaptionID);
                        row.MeasDataType = DataCaption(cMain.Data.ValueCaptionID, cMain.Data.ValueType);
                        row.PhysType = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Data.MC[m].CaptionID);
                        row.MeasDataStatus = rec.State.ToString();
                        row.TimeUnitMult = DataCaption(cMain.Data.PeriodCaptionID, cMain.Data.PeriodType) + " " + cMain.Data.PeriodCount.ToString();
                        row.DeviceSerialNumber = cMain.DeviceDesc.SerialNumber ?? "";
                        rows.Add(row);
                    }
            return rows;
        }

        /// <summary>
        /// The data page's chosen value or period type as its list shows it, from the page settings
        /// (a task runs with no data page open); "" when none is chosen.
        /// </summary>
        static string DataCaption(int[] captionID, int index)
        {
            return index >= 0 && index < captionID.Length ? cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, captionID[index]) : "";
        }

        /// <summary>Events of the journal page; the journal is named by its page caption.</summary>
        static List<DbLogEvent> GetLogEvents()
        {
            List<DbLogEvent> rows = new List<DbLogEvent>();
            cMain.JOURNAL_RECORD[] records = cMain.Journal.Record ?? new cMain.JOURNAL_RECORD[0];
            foreach (cMain.JOURNAL_RECORD rec in records)
            {
                DbLogEvent row = new DbLogEvent();
                row.DT = rec.DT.ToString(DT_FORMAT);
                row.LogName = cMain.JournalPage.Caption ?? "";
                row.EventDesc = rec.Description ?? "";
                row.DeviceSerialNumber = cMain.DeviceDesc.SerialNumber ?? "";
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Writes the rows (DbLogEvent or DbMeasDataValue) into the file, creating the table when it
        /// is absent: a row stored unchanged is skipped, a changed one is updated, a new one inserted.
        /// </summary>
        internal static void Save(string file, string tableName, string createTable, IEnumerable<dynamic> rows)
        {
            using (SQLiteConnection conn = OpenDb(file))
            using (SQLiteTransaction tr = conn.BeginTransaction())
            {
                if (!TableExists(conn, tableName))
                    Execute(conn, createTable);
                foreach (dynamic row in rows)
                {
                    string id = row.DataExists(conn);
                    if (id == "-EQUAL-")
                        continue;
                    string sql = id == "" ? row.InsertData() : row.Update(id);
                    Execute(conn, sql);
                }
                tr.Commit();
            }
        }

        internal static SQLiteConnection OpenDb(string file)
        {
            SQLiteConnection conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file }.ToString());
            conn.Open();
            return conn;
        }

        internal static bool TableExists(SQLiteConnection conn, string tableName)
        {
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@name;";
            cmd.Parameters.AddWithValue("@name", tableName);
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        static void Execute(SQLiteConnection conn, string sql)
        {
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }
    }
}
