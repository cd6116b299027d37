/*
 * Builds a settings or properties dialog whose content depends on SettingType, which the caller
 * sets before the form loads. Load chooses one of three layouts: a single ucPageSetting tab for
 * the session-to-journal types and for the exchange monitor, or a single ucNetwork tab for
 * connection, device and directory types. The hosted controls sit in static fields, so Ok, Cancel
 * and closing all reach them without knowing which layout was built, and FormClosing disposes them
 * and resets the fields. For the protocol, comm-channel and storage directories the window size
 * and maximized state are read from, and written back to, the matching fMain directory objects.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class fSetting : Form
    {
        /// <summary>
        /// True only while fSetting_Load runs, so the size changes Load makes do not reach
        /// fSetting_Resize and overwrite the stored directory sizes.
        /// </summary>
        private bool FormLoaded;

        /// <summary>
        /// Static, so one instance is shared across dialogs; null means no page layout is active,
        /// and both button handlers test for that.
        /// </summary>
        public static ucPageSetting cPageSetting = null;
        /// <summary>
        /// Starts as an empty array so the loops in the button and closing handlers run zero times
        /// when only a page layout is shown.
        /// </summary>
        public static ucNetwork[] cNetwork = new ucNetwork[0];

        /// <summary>
        /// Read in Load, so it must be set before the form is shown; Load also uses it directly as
        /// the tab's image index into imgList.
        /// </summary>
        public byte SettingType = 14;
        /// <summary>
        /// Used as the tab caption for the connection, edit-device and add-group-device types.
        /// </summary>
        public string NetworkSettingPath = "";
        /// <summary>
        /// This and the fields below are passed unchanged to ucNetwork.FillFields.
        /// </summary>
        public int ObjectIndex = -1;
        public int DeviceIndex = -1;
        public string DeviceCaption = "";
        public string DeviceModuleDesc = "";
        public string DeviceVersionDesc = "";

        public fSetting()
        {
            InitializeComponent();
        }

        private void fSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 1 means maximized and 0 anything else, the same encoding Load reads back from the
            // directory objects.
            int wState;
            // Размер окна
            if(WindowState == FormWindowState.Maximized)
                wState = 1;
            else
                wState = 0;
            
            // Протоколы
            if (SettingType == cConst.SETTING_TYPE_PROTOCOL)
                fMain.ProtocolDirectory.WState = wState;

            // Каналы связи
            if (SettingType == cConst.SETTING_TYPE_COMMCHAN)
                fMain.CommChanDirectory.WState = wState;

            // Хранилища
            if (SettingType == cConst.SETTING_TYPE_STORAGE)
                fMain.StorageDirectory.WState = wState;

            // Clears fMain's reference to this dialog once it has closed.
            fMain.SettingForm = null;
        }

        private void fSetting_Load(object sender, EventArgs e)
        {
            FormLoaded = true;
            // Устанавливаем надпись на кнопке
            btnOk.Text = cConst.BTN_OK_CAP;

            // Свойство сессии
            if ((SettingType >= cConst.SETTING_TYPE_SESSION) && (SettingType <= cConst.SETTING_TYPE_JOURNAL))
            {
                // Range check relies on the session-to-journal type constants being contiguous; a
                // value inside the range that matches no case adds no tab, and the Count check
                // below then skips creating the page.
                this.Text = cConst.PROPERTY_CAP;
                // Инициализируем кнопки и вкладки
                btnOk.Visible = true;
                btnClose.Text = cConst.BTN_CANCEL_CAP;
                tcSetting.TabPages.Clear();
                switch (SettingType)
                {
                    case cConst.SETTING_TYPE_SESSION:
                        tcSetting.TabPages.Add(cConst.ITEM_SESS_CAP);
                        break;
                    case cConst.SETTING_TYPE_DATETIME:
                        tcSetting.TabPages.Add(cConst.ITEM_DT_CAP);
                        break;
                    case cConst.SETTING_TYPE_INFO:
                        tcSetting.TabPages.Add(cConst.ITEM_INFO_CAP);
                        break;
                    case cConst.SETTING_TYPE_COMMAND:
                        tcSetting.TabPages.Add(cConst.ITEM_COMMAND_CAP);
                        break;
                    case cConst.SETTING_TYPE_CONFIG:
                        tcSetting.TabPages.Add(cConst.ITEM_CONFIG_CAP);
                        break;
                    case cConst.SETTING_TYPE_STATE:
                        tcSetting.TabPages.Add(cConst.ITEM_STATE_CAP);
                        break;
                    case cConst.SETTING_TYPE_DATA:
                        tcSetting.TabPages.Add(cConst.ITEM_DATA_CAP);
                        break;
                    case cConst.SETTING_TYPE_JOURNAL:
                        tcSetting.TabPages.Add(cConst.ITEM_JOURNAL_CAP);
                        break;
                }
                // Dock is set and FillFields called before the page is shown, so it appears
                // already sized and filled.
                if (tcSetting.TabPages.Count > 0)
                {
                    // Создаем содержимое (страницу настроек) для вкладки
                    cPageSetting = new ucPageSetting();
                    // Располагаем ее на всей вкладке
                    cPageSetting.Dock = DockStyle.Fill;
                    // Родительским делаем первую вкладку
                    cPageSetting.Parent = (TabPage)(tcSetting.TabPages[0]);
                    // Заполняем содержимое
                    cPageSetting.FillFields(SettingType);
                    // И показываем его
                    cPageSetting.Show();
                    cPageSetting.BringToFront();
                    cPageSetting.Focus();
                    // Устанавливаем изображение на ярлычок вкладки
                    tcSetting.TabPages[0].ImageIndex = SettingType;
                }
            }
            // Директории - протоколы, каналы связи, хранилища
            else if (SettingType <= cConst.SETTING_TYPE_STORAGE)
            {
                // Инициализируем вкладки
                tcSetting.TabPages.Clear();
                // Создаем окно настроек сетевого подключения
                cNetwork = new ucNetwork[1];
                // Для директорий
                switch (SettingType)
                {
                    // Edit-device and connection share one layout: Ok visible, the close button
                    // reads as cancel, and the tab is captioned with NetworkSettingPath.
                    case cConst.SETTING_TYPE_EDIT_DEVICE:
                    case cConst.SETTING_TYPE_CONNECTION:
                        // Инициализируем кнопки и вкладки
                        this.Text = cConst.PROPERTY_CAP;
                        tcSetting.TabPages.Add(NetworkSettingPath);
                        btnOk.Visible = true;
                        btnClose.Text = cConst.BTN_CANCEL_CAP;
                        break;
                    case cConst.SETTING_TYPE_APPTOPUTDATA:
                        this.Text = cConst.NETWORK_ADD_GROUP_DEVICE_CAP + " " + DeviceCaption;
                        tcSetting.TabPages.Add(NetworkSettingPath);
                        btnOk.Visible = true;
                        btnClose.Text = cConst.BTN_CANCEL_CAP;
                        break;
                    // Directory types hide Ok, so btnOk_Click returns at once and Enter does
                    // nothing; only the close button acts.
                    case cConst.SETTING_TYPE_PROTOCOL:
                        this.Text = cConst.ITM_DIRECTORY_CAP;
                        tcSetting.TabPages.Add(cConst.PROTOCOL_TYPE_CAP);
                        btnOk.Visible = false;
                        btnClose.Text = cConst.BTN_CLOSE_CAP;
                        break;
                    case cConst.SETTING_TYPE_COMMCHAN:
                        this.Text = cConst.ITM_DIRECTORY_CAP;
                        tcSetting.TabPages.Add(cConst.COMM_TYPE_CAP);
                        btnOk.Visible = false;
                        btnClose.Text = cConst.BTN_CLOSE_CAP;
                        break;
                    case cConst.SETTING_TYPE_STORAGE:
                        this.Text = cConst.ITM_DIRECTORY_CAP;
                        tcSetting.TabPages.Add(cConst.STORAGE_TYPE_CAP);
                        btnOk.Visible = false;
                        btnClose.Text = cConst.BTN_CLOSE_CAP;
                        break;
                }
                // Size is captured before it is changed so the window can be re-centred on the new
                // size below.
                int nW = this.Width;
                int nH = this.Height;
                int wState = 0;

                // Протоколы
                if (SettingType == cConst.SETTING_TYPE_PROTOCOL)
                {
                    // Only the three directory types set the help topic; other modes leave
                    // fMain.HelpTopicID as it was.
                    fMain.HelpTopicID = cConst.TOPIC_PROTOCOL;
                    this.Width = fMain.ProtocolDirectory.WWidth;
                    this.Height = fMain.ProtocolDirectory.WHeight;
                    wState = fMain.ProtocolDirectory.WState;
                }

                // Каналы связи
                if (SettingType == cConst.SETTING_TYPE_COMMCHAN)
                {
                    fMain.HelpTopicID = cConst.TOPIC_COMMCHAN;
                    this.Width = fMain.CommChanDirectory.WWidth;
                    this.Height = fMain.CommChanDirectory.WHeight;
                    wState = fMain.CommChanDirectory.WState;
                }

                // Хранилища
                if (SettingType == cConst.SETTING_TYPE_STORAGE)
                {
                    fMain.HelpTopicID = cConst.TOPIC_STORAGE;
                    this.Width = fMain.StorageDirectory.WWidth;
                    this.Height = fMain.StorageDirectory.WHeight;
                    wState = fMain.StorageDirectory.WState;
                }

                // Shifts the window by half the size change to keep its centre fixed, e.g. width
                // going from 400 to 600 moves Left by 100 to the left.
                if ((SettingType >= cConst.SETTING_TYPE_PROTOCOL) && (SettingType <= cConst.SETTING_TYPE_STORAGE))
                {
                    this.Left -= (this.Width - nW) / 2;
                    this.Top -= (this.Height - nH) / 2;
                    if (wState == 1)
                        WindowState = FormWindowState.Maximized;
                    else
                        WindowState = FormWindowState.Normal;
                }
                // Настройки сетевых подключений
                if (tcSetting.TabPages.Count > 0)
                {
                    // Создаем содержимое (страницу настроек) для вкладки
                    cNetwork[0] = new ucNetwork();
                    // Располагаем ее на всей вкладке
                    cNetwork[0].Dock = DockStyle.Fill;
                    // Заполняем содержимое
                    cNetwork[0].FillFields(SettingType, ObjectIndex, DeviceIndex, DeviceModuleDesc, DeviceVersionDesc, DeviceCaption);
                    // Родительским делаем первую вкладку
                    cNetwork[0].Parent = (TabPage)(tcSetting.TabPages[0]);
                    // И показываем его
                    cNetwork[0].Show();
                    cNetwork[0].BringToFront();
                    cNetwork[0].Focus();
                    // Устанавливаем изображение на ярлычок вкладки
                    tcSetting.TabPages[0].ImageIndex = SettingType;
                }
            }
            // Свойства монитора обмена
            else if(SettingType == cConst.SETTING_TYPE_MONITOR)
            {
                // The exchange monitor uses the page control like the session types, but its tab
                // gets no image.
                this.Text = cConst.SETTING_CAP;
                // Инициализируем кнопки и вкладки
                btnOk.Visible = true;
                btnClose.Text = cConst.BTN_CANCEL_CAP;
                tcSetting.TabPages.Clear();
                tcSetting.TabPages.Add(cConst.EXCHANGE_MONITOR_CAP);
                cPageSetting = new ucPageSetting();
                cPageSetting.Dock = DockStyle.Fill;
                cPageSetting.Parent = (TabPage)(tcSetting.TabPages[0]);
                cPageSetting.FillFields(SettingType);
                cPageSetting.Show();
                cPageSetting.BringToFront();
                cPageSetting.Focus();
                tcSetting.TabPages[0].ImageIndex = -1;
            }
            // From here on Resize records size changes made by the user.
            FormLoaded = false;
        }

        private void fSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set, so the form sees Enter (13) and Escape (27) before its child
            // controls and routes them to the Ok and close handlers with null event args.
            if (e.KeyChar == (char)13)
                btnOk_Click(btnOk, null);
            if (e.KeyChar == (char)27)
                btnClose_Click(btnClose, null);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Guards the Enter key path, since the button itself cannot be clicked while hidden.
            if (btnOk.Visible == false) 
                return;
            // Сохраняем все настройки независимо на какой вкладке мы сейчас находимся
            if (cPageSetting != null)
            {
                // Applies the page's settings regardless of which tab is current.
                cPageSetting.ExecuteSetting(cConst.BTN_OK);
                DialogResult = DialogResult.OK;
            }
            // The form stays open if any network control is still in progress or if SetSetting
            // reports failure; DialogResult is set to OK only for those that saved.
            if (cNetwork != null)
            {
                for (int i = 0; i < cNetwork.Length; i++)
                {
                    if (cNetwork[i].CreateProgress == false)
                    {
                        if (cNetwork[i].SetSetting())
                            DialogResult = DialogResult.OK;
                        else
                            return;
                    }
                    else
                        return;
                }
            }
            Close();
        }

        /// <summary>
        /// Exceptions from cancelling are passed to Common.ExceptionCommonProc instead of escaping
        /// the click handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnClose_Click_();
            }
            catch (Exception x)
            {
                Common.ExceptionCommonProc(x);
            }
        }
        /// <summary>
        /// Cancel path mirrors btnOk_Click: it reverts the page and returns without closing while
        /// any network control is in progress.
        /// </summary>
        private void btnClose_Click_()
        {
            // Отменяем изменения независимо на какой вкладке мы сейчас находимся
            if (cPageSetting != null)
            {
                cPageSetting.ExecuteSetting(cConst.BTN_CANCEL);
                DialogResult = DialogResult.Cancel;
            }
            if (cNetwork != null)
            {
                for (int i = 0; i < cNetwork.Length; i++)
                {
                    if (cNetwork[i].CreateProgress == false)
                        DialogResult = DialogResult.Cancel;
                    else
                        return;
                }
            }
            Close();
        }

        /// <summary>
        /// Runs on every close path, including the system close box, so disposal of the hosted
        /// controls happens here and not in the button handlers.
        /// </summary>
        private void fSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cPageSetting != null)
            {
                cPageSetting.Dispose();
                cPageSetting = null;
            }
            // Closing is cancelled while any network control reports CreateProgress; only when
            // none does are they disposed and the static array reset to empty for the next dialog.
            if (cNetwork != null)
            {
                e.Cancel = false;
                for (int i = 0; i < cNetwork.Length; i++)
                {
                    if (cNetwork[i].CreateProgress)
                        e.Cancel = true;
                }
                if (e.Cancel == false)
                {
                    for (int i = 0; i < cNetwork.Length; i++)
                        cNetwork[i].Dispose();
                    cNetwork = new ucNetwork[0];
                }
            }
        }

        private void fSetting_Resize(object sender, EventArgs e)
        {
            // Only sizes in the Normal state are stored, so maximizing does not replace the
            // remembered window size, and FormLoaded keeps Load's own resizing from being stored.
            if ((FormLoaded == false) && (WindowState == FormWindowState.Normal))
            {
                // Протоколы
                if (SettingType == cConst.SETTING_TYPE_PROTOCOL)
                {
                    fMain.ProtocolDirectory.WWidth = this.Width;
                    fMain.ProtocolDirectory.WHeight = this.Height;
                }

                // Каналы связи
                if (SettingType == cConst.SETTING_TYPE_COMMCHAN)
                {
                    fMain.CommChanDirectory.WWidth = this.Width;
                    fMain.CommChanDirectory.WHeight = this.Height;
                }

                // Хранилища
                if (SettingType == cConst.SETTING_TYPE_STORAGE)
                {
                    fMain.StorageDirectory.WWidth = this.Width;
                    fMain.StorageDirectory.WHeight = this.Height;
                }
            }
        }

        /// <summary>
        /// Shows the topic in fMain.HelpTopicID, which Load set for directory types.
        /// </summary>
        private void fSetting_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            fMain.ShowHelpTopic();
        }
    }
}
