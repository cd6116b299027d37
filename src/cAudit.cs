using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Вид "Журнал событий": события журналов устройства, сохраненные выгрузкой журнала в БД SQLite
    /// (DbExport, таблица LogEvent). Показывает БД последней выгрузки или выбранную кнопкой.
    /// </summary>
    public class cAudit
    {
        public delegate string ptrGetCaptionText(int id);
        public static ptrGetCaptionText GetCaptionText;

        /// <summary>Event database: set by the journal export, or picked on the audit panel.</summary>
        public static string DbFilePath = "";

        public fMain ParentControl;
        public int ParentControlHeight;
        public int ParentControlWidth;

        // User the view is shown to; the event database needs no sign-in, so the password is not kept.
        public int UserType;
        public string UserName;

        private ListView lvEvents;
        private ToolStripLabel lbDbFile;

        // Device of the last LoadEvents call, reloaded when another database is picked.
        private uint ObjectAddress, DeviceAddress;
        private string DeviceIdentifier;

        public void SetUserType(int type, string name, string pass)
        {
            UserType = type;
            UserName = name;
        }

        /// <summary>Builds the event list, with a button that picks the database, in the panel.</summary>
        public void ShowInterface(Panel parent)
        {
            lvEvents = new ListView();
            lvEvents.View = View.Details;
            lvEvents.FullRowSelect = true;
            lvEvents.Dock = DockStyle.Fill;
            lvEvents.Columns.Add(cConst.DT_CAP, 130);
            lvEvents.Columns.Add(cConst.ITEM_JOURNAL_CAP, 150);
            lvEvents.Columns.Add(cConst.DESC_CAP, 400);

            ToolStrip ts = new ToolStrip();
            ToolStripButton btnOpen = new ToolStripButton(cConst.ITM_LOAD_FROM_FILE_CAP);
            btnOpen.Click += btnOpen_Click;
            lbDbFile = new ToolStripLabel(DbFilePath);
            ts.Items.Add(btnOpen);
            ts.Items.Add(lbDbFile);

            parent.Controls.Add(lvEvents);
            parent.Controls.Add(ts);
        }

        /// <summary>
        /// Lists the stored events of the selected device, with these addresses and identifier (by
        /// its serial number); every journal of the device is listed whatever the section and page.
        /// </summary>
        public void LoadEvents(int section, int page, uint objectAddress, uint deviceAddress, string identifier)
        {
            ObjectAddress = objectAddress;
            DeviceAddress = deviceAddress;
            DeviceIdentifier = identifier;
            lbDbFile.Text = DbFilePath;
            lvEvents.Items.Clear();
            if (DbFilePath == "" || !System.IO.File.Exists(DbFilePath)) return;

            // The selected device, whose addresses the callers pass: two objects may share an address.
            if (!cGroup.CheckActiveObjectAndDeviceIndex()) return;
            string serial = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SerialNumber;

            using (SQLiteConnection conn = DbExport.OpenDb(DbFilePath))
            {
                if (!DbExport.TableExists(conn, DbLogEvent.TableName)) return;
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT DT, LogName, EventDesc FROM LogEvent WHERE DeviceSerialNumber=@DeviceSerialNumber ORDER BY Id;";
                cmd.Parameters.AddWithValue("@DeviceSerialNumber", serial);
                using (SQLiteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        lvEvents.Items.Add(new ListViewItem(new string[] { r.GetString(0), r.GetString(1), r.GetString(2) }));
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = DbExport.DB_FILE_FILTER;
                    if (dlg.ShowDialog(ParentControl) != DialogResult.OK) return;
                    // A file that is no SQLite database throws here, and the view keeps the one it had.
                    using (SQLiteConnection conn = DbExport.OpenDb(dlg.FileName)) DbExport.TableExists(conn, DbLogEvent.TableName);
                    DbFilePath = dlg.FileName;
                }
                lbDbFile.Text = DbFilePath;
                if (DeviceIdentifier != null)
                    LoadEvents(0, 0, ObjectAddress, DeviceAddress, DeviceIdentifier);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }
    }
}
