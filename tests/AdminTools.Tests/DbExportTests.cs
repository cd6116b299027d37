/*
 * Saves meter readings and journal events with DbExport.Save into a temporary SQLite file, then
 * reads the table back to check what was inserted, skipped or updated. Meas builds readings that
 * differ only in value and status, so they share every other field. Rows opens the file through
 * DbExport.OpenDb and returns each result row as an array of column values.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class DbExportTests
    {
        /// <summary>
        /// The date, tariff, types and serial number are fixed, so two calls that differ only in
        /// val and status describe the same reading.
        /// </summary>
        static DbMeasDataValue Meas(double val, string status)
        {
            return new DbMeasDataValue { Val = val.ToString(), DT = "2024-03-05 14:30:00", Tariff = "T1", MeasDataType = "Energy",
                PhysType = "A+", MeasDataStatus = status, TimeUnitMult = "30 min", DeviceSerialNumber = "0123" };
        }

        static List<object[]> Rows(string file, string sql)
        {
            List<object[]> rows = new List<object[]>();
            using (SQLiteConnection conn = DbExport.OpenDb(file))
            using (SQLiteDataReader r = new SQLiteCommand(sql, conn).ExecuteReader())
                while (r.Read())
                {
                    // GetValues fills the array with every column of the current row, in the
                    // query's column order.
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            return rows;
        }

        [Fact]
        public void MeasuredDataIsInsertedSkippedWhenEqualAndUpdatedWhenChanged()
        {
            // GetTempFileName creates an empty file. Save receives that path, and the finally
            // block deletes it.
            string file = Path.GetTempFileName();
            try
            {
                DbExport.Save(file, DbMeasDataValue.TableName, DbMeasDataValue.CreateTable, new[] { Meas(1.5, "0") });
                DbExport.Save(file, DbMeasDataValue.TableName, DbMeasDataValue.CreateTable, new[] { Meas(1.5, "0") });
                // The second save of an equal reading is expected to leave the single row from the
                // first save.
                Assert.Single(Rows(file, "SELECT Id FROM MeasDataValue"));

                DbExport.Save(file, DbMeasDataValue.TableName, DbMeasDataValue.CreateTable, new[] { Meas(2.25, "4") });
                List<object[]> rows = Rows(file, "SELECT Id, Val, MeasDataStatus FROM MeasDataValue");
                Assert.Single(rows);
                // The row keeps Id 1 from the first insert, and the test expects Val read back as
                // the double 2.25 and the status as the text "4".
                Assert.Equal(new object[] { 1L, 2.25, "4" }, rows[0]);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void JournalEventsAreAddedOnceWithQuotesKept()
        {
            string file = Path.GetTempFileName();
            try
            {
                DbLogEvent a = new DbLogEvent { DT = "2024-03-05 14:30:00", LogName = "Power", EventDesc = "Phase 'A' off", DeviceSerialNumber = "0123" };
                DbLogEvent b = new DbLogEvent { DT = "2024-03-05 15:00:00", LogName = "Power", EventDesc = "Phase 'A' on", DeviceSerialNumber = "0123" };
                DbExport.Save(file, DbLogEvent.TableName, DbLogEvent.CreateTable, new[] { a });
                // Event a is already stored, so only b should be added, giving two rows in all.
                DbExport.Save(file, DbLogEvent.TableName, DbLogEvent.CreateTable, new[] { a, b });
                List<object[]> rows = Rows(file, "SELECT EventDesc FROM LogEvent ORDER BY Id");
                Assert.Equal(2, rows.Count);
                // The single quotes in the description come back unchanged.
                Assert.Equal("Phase 'A' off", rows[0][0]);
                Assert.Equal("Phase 'A' on", rows[1][0]);
            }
            finally { File.Delete(file); }
        }
    }
}
