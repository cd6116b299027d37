/*
 * Applies captions from cConst to the main form's menus, toolbars, lists and labels, and persists
 * the interface settings. When captions are reapplied after a language change rather than at form
 * load, LoadFormLanguage also unloads and reloads device parameters and specifications and
 * reapplies the exchange mode. LoadSettingFromFile first fills every value with ResetSetting
 * defaults and then reads Setting.dss one value per line, in exactly the order SaveSettingToFile
 * writes them; trailing lines are optional. NetworkDeviceChangeState finds a device's node in the
 * network tree and updates its icon from the device's exchange and session state, then notifies
 * report subscribers or refreshes the device control.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Timers;
using ClosedXML.Excel;


namespace AdminTools
{
    public partial class fMain : Form
    {
        /// <summary>
        /// OnFormLoad is true for the first pass while the form loads; in that pass the report list
        /// is also restructured. When it is false, the language has changed at runtime, and device
        /// DLL state and the exchange mode are rebuilt after the captions are set.
        /// </summary>
        private void LoadFormLanguage(bool OnFormLoad)
        {
            // Each menu item's tooltip is copied from its own freshly set Text, so the tooltip
            // always matches the current language. Several toolbar buttons below copy text from
            // these menu items, so these assignments must run first.
            itmService.Text = cConst.ITM_SERVICE_CAP;
            itmService.ToolTipText = itmService.Text;
            itmDirectory.Text = cConst.ITM_DIRECTORY_CAP;
            itmDirectory.ToolTipText = itmDirectory.Text;
            itmView.Text = cConst.ITM_VIEW_CAP;
            itmView.ToolTipText = itmView.Text;
            itmMove.Text = cConst.ITM_MOVE_CAP;
            itmMove.ToolTipText = itmMove.Text;
            itmInfo.Text = cConst.ITM_INFO_CAP;
            itmInfo.ToolTipText = itmInfo.Text;
            itmSaveNetwork.Text = cConst.NETWORK_SAVE_SETTING_CAP;
            itmSaveNetwork.ToolTipText = itmSaveNetwork.Text;
            itmLoadNetwork.Text = cConst.NETWORK_LOAD_SETTING_CAP;
            itmLoadNetwork.ToolTipText = itmLoadNetwork.Text;
            itmAction.Text = cConst.ITM_ACTION_CAP;
            itmAction.ToolTipText = itmAction.Text;
            itmProtocol.Text = cConst.ITM_PROTOCOL_CAP;
            itmProtocol.ToolTipText = itmProtocol.Text;
            itmCommChan.Text = cConst.ITM_COMMCHAN_CAP;
            itmCommChan.ToolTipText = itmCommChan.Text;
            itmProperty.Text = cConst.ITM_SETT_PROPERTY_CAP;
            itmProperty.ToolTipText = itmProperty.Text;
            itmStorage.Text = cConst.ITM_STORAGE_CAP;
            itmStorage.ToolTipText = itmStorage.Text;
            itmUsers.Text = cConst.ITM_USERS_CAP;
            itmUsers.ToolTipText = itmUsers.Text;
            itmLanguage.Text = cConst.ITM_LANGUAGE_CAP;
            itmLanguage.ToolTipText = itmLanguage.Text;
            itmExit.Text = cConst.ITM_EXIT_CAP;
            itmExit.ToolTipText = itmExit.Text;
            itmToolBar.Text = cConst.ITM_TOOLBAR_CAP;
            itmToolBar.ToolTipText = itmToolBar.Text;
            itmStatusBar.Text = cConst.ITM_STATUSBAR_CAP;
            itmStatusBar.ToolTipText = itmStatusBar.Text;
            itmPanels.Text = cConst.ITM_PANELS_CAP;
            itmPanels.ToolTipText = itmPanels.Text;
            itmTileIcon.Text = cConst.ITM_TILEICON_CAP;
            itmTileIcon.ToolTipText = itmTileIcon.Text;
            itmLargeIcon.Text = cConst.ITM_LARGEICON_CAP;
            itmLargeIcon.ToolTipText = itmLargeIcon.Text;
            itmSmallIcon.Text = cConst.ITM_SMALLICON_CAP;
            itmSmallIcon.ToolTipText = itmSmallIcon.Text;
            itmList.Text = cConst.ITM_LIST_CAP;
            itmList.ToolTipText = itmList.Text;
            itmReport.Text = cConst.ITM_REPORT_CAP;
            itmReport.ToolTipText = itmReport.Text;
            itmToolBarShow.Text = cConst.ITM_TOOLBARSHOW_CAP;
            itmToolBarShow.ToolTipText = itmToolBarShow.Text;
            itmPathShow.Text = cConst.ITM_PATHSHOW_CAP;
            itmPathShow.ToolTipText = itmPathShow.Text;
            itmMonitor.Text = cConst.EXCHANGE_MONITOR_CAP;
            itmMonitor.ToolTipText = itmMonitor.Text;
            itmMonitorNone.Text = cConst.MONOTOR_ALIGN_NONE_CAP;
            itmMonitorNone.ToolTipText = itmMonitorNone.Text;
            itmMonitorRight.Text = cConst.MONOTOR_ALIGN_RIGHT_CAP;
            itmMonitorRight.ToolTipText = itmMonitorRight.Text;
            itmMonitorBottom.Text = cConst.MONOTOR_ALIGN_BOTTOM_CAP;
            itmMonitorBottom.ToolTipText = itmMonitorBottom.Text;
            itmMonitorSave.Text = cConst.ITM_SAVE_TO_FILE_CAP;
            itmMonitorSave.ToolTipText = itmMonitorSave.Text;
            itmMonitorClear.Text = cConst.MONOTOR_CLEAR_CAP;
            itmMonitorClear.ToolTipText = itmMonitorClear.Text;
            itmMonitorFilter.Text = cConst.MONOTOR_FILTER_CAP;
            itmMonitorFilter.ToolTipText = itmMonitorFilter.Text;
            itmMonitorDeviceActions.Text = cConst.MONOTOR_SHOW_DEVICE_ACTONS_CAP;
            itmMonitorDeviceActions.ToolTipText = itmMonitorDeviceActions.Text;
            itmMonitorProtocolActions.Text = cConst.MONOTOR_SHOW_PROTOCOL_ACTONS_CAP;
            itmMonitorProtocolActions.ToolTipText = itmMonitorProtocolActions.Text;
            itmMonitorCommActions.Text = cConst.MONOTOR_SHOW_COMM_ACTONS_CAP;
            itmMonitorCommActions.ToolTipText = itmMonitorCommActions.Text;
            itmMonitorStorageActions.Text = cConst.MONOTOR_SHOW_STORAGE_ACTONS_CAP;
            itmMonitorStorageActions.ToolTipText = itmMonitorStorageActions.Text;
            itmMonitorSetting.Text = cConst.SETTING_CAP;
            itmMonitorSetting.ToolTipText = itmMonitorSetting.Text;
            pitmMonitorSave.Text = cConst.ITM_SAVE_TO_FILE_CAP;
            pitmMonitorClear.Text = cConst.MONOTOR_CLEAR_CAP;
            pitmMonitorSetting.Text = cConst.SETTING_CAP;
            pitmMonitorClose.Text = cConst.BTN_CLOSE_CAP;
            // The tooltip set here is overwritten below once tsbMonitorClose.Text has been given
            // its caption.
            tsbMonitorClose.ToolTipText = tsbMonitorClose.Text;
            tsbMonitorSave.Text = cConst.ITM_SAVE_TO_FILE_CAP;
            tsbMonitorSave.ToolTipText = tsbMonitorSave.Text;
            tsbMonitorClear.Text = cConst.MONOTOR_CLEAR_CAP;
            tsbMonitorClear.ToolTipText = tsbMonitorClear.Text;
            tsbMonitorSetting.Text = cConst.SETTING_CAP;
            tsbMonitorSetting.ToolTipText = tsbMonitorSetting.Text;
            tsbMonitorClose.Text = cConst.BTN_CLOSE_CAP;
            tsbMonitorClose.ToolTipText = tsbMonitorClose.Text;
            // The monitor panel label reuses the monitor menu caption assigned above rather than a
            // separate constant.
            tslMonitor.Text = itmMonitor.Text;
            itmButtonText.Text = cConst.ITM_BUTTONTEXT_CAP;
            itmButtonText.ToolTipText = itmButtonText.Text;
            itmButtonHint.Text = cConst.ITM_BUTTONHINT_CAP;
            itmButtonHint.ToolTipText = itmButtonHint.Text;
            itmDeviceMode.Text = cConst.DEVICE_CAP;
            itmDeviceMode.ToolTipText = itmDeviceMode.Text;
            itmNetworkMode.Text = cConst.NETWORK_CAP;
            itmNetworkMode.ToolTipText = itmNetworkMode.Text;
            itmDeviceTable.Text = cConst.DEVICE_TABLE;
            itmDeviceTable.ToolTipText = itmDeviceTable.Text;
            // The menu item is hidden on every caption pass, while the matching toolbar button
            // tsbDeviceTable is only given text here and its visibility is left unchanged.
            itmDeviceTable.Visible = false;
            itmDeviceParam.Text = cConst.ITM_DEVICE_PARAM_CAP;
            itmDeviceParam.ToolTipText = itmDeviceParam.Text;
            itmJournal.Text = cConst.ITM_JOURNAL_CAP;
            itmJournal.ToolTipText = itmJournal.Text;
            itmBack.Text = cConst.ITM_BACK_CAP;
            itmBack.ToolTipText = itmBack.Text;
            itmForward.Text = cConst.ITM_FORWARD_CAP;
            itmForward.ToolTipText = itmForward.Text;
            itmUp.Text = cConst.ITM_UP_CAP;
            itmUp.ToolTipText = itmUp.Text;
            itmAbout.Text = cConst.ITM_ABOUT_CAP;
            itmAbout.ToolTipText = itmAbout.Text;
            itmHelp.Text = cConst.ITM_HELP_CAP;
            itmHelp.ToolTipText = itmHelp.Text;
            // Toolbar buttons take their text and tooltip from the matching menu items. tsbUp,
            // tsbProtocol, tsbStorage and tsbLanguage are the exception: their button text comes
            // from separate TSB_ constants, while their tooltips still repeat the full menu
            // caption.
            tsbBack.Text = itmBack.Text;
            tsbBack.ToolTipText = itmBack.ToolTipText;
            tsbForward.Text = itmForward.Text;
            tsbForward.ToolTipText = itmForward.ToolTipText;
            tsbUp.Text = cConst.TSB_UP_CAP;
            tsbUp.ToolTipText = itmUp.ToolTipText;
            tsbDeviceMode.Text = cConst.DEVICE_CAP;
            tsbDeviceMode.ToolTipText = tsbDeviceMode.Text;
            tsbNetworkMode.Text = cConst.NETWORK_CAP;
            tsbNetworkMode.ToolTipText = tsbNetworkMode.Text;
            tsbDeviceTable.Text = cConst.DEVICE_TABLE;
            tsbDeviceTable.ToolTipText = tsbDeviceTable.Text;
            tsbProtocol.Text = cConst.TSB_PROTOCOL_CAP;
            tsbProtocol.ToolTipText = itmProtocol.ToolTipText;
            tsbCommChan.Text = itmCommChan.Text;
            tsbCommChan.ToolTipText = itmCommChan.ToolTipText;
            tsbProperty.Text = itmProperty.Text;
            tsbProperty.ToolTipText = itmProperty.ToolTipText;
            tsbStorage.Text = cConst.TSB_STORAGE_CAP;
            tsbStorage.ToolTipText = itmStorage.ToolTipText;
            tsbUsers.Text = itmUsers.Text;
            tsbUsers.ToolTipText = itmUsers.ToolTipText;
            tsbLanguage.Text = cConst.TSB_LANGUAGE_CAP;
            tsbLanguage.ToolTipText = itmLanguage.ToolTipText;
            tsbView.Text = itmView.Text;
            tsbView.ToolTipText = itmView.ToolTipText;
            // The view-style buttons mirror the view menu items one to one, so both show the same
            // caption in the new language.
            btnTileIcon.Text = itmTileIcon.Text;
            btnTileIcon.ToolTipText = itmTileIcon.ToolTipText;
            btnLargeIcon.Text = itmLargeIcon.Text;
            btnLargeIcon.ToolTipText = itmLargeIcon.ToolTipText;
            btnSmallIcon.Text = itmSmallIcon.Text;
            btnSmallIcon.ToolTipText = itmSmallIcon.ToolTipText;
            btnList.Text = itmList.Text;
            btnList.ToolTipText = itmList.ToolTipText;
            btnReport.Text = itmReport.Text;
            btnReport.ToolTipText = itmReport.ToolTipText;
            // These configuration menu entries get only Text; their tooltips are not set here.
            tsDDB_Configuration.Text = cConst.CONFIG_MASTER_CAP;
            btnReadCfgFromDevToXML.Text = cConst.CONFIG_MASTER_MENU_ITEM_READ_DEVICE_SAVE_XML;
            btnWriteCfgToDevFromXML.Text = cConst.CONFIG_MASTER_MENU_ITEM_READ_XML_SAVE_DEVICE;
            btnReadCfgFromDev.Text = cConst.CONFIG_MASTER_MENU_ITEM_READ_DEVICE;
            btnWriteCfgToDev.Text = cConst.CONFIG_MASTER_MENU_ITEM_WRITE_DEVICE;
            btnOpenCfgFromXML.Text = cConst.CONFIG_MASTER_MENU_ITEM_OPEN_XML;
            btnWriteCfgToXML.Text = cConst.CONFIG_MASTER_MENU_ITEM_SAVE_XML;
            TsB_NetTreeFind.Text = cConst.FIND;
            lbPath.Text = cConst.LB_PATH_CAP;
            tsbMove.Text = itmMove.Text;
            tsbMove.ToolTipText = itmMove.ToolTipText;
            // The single view-kind button shows whichever view is active. With DeviceParamShow
            // true it takes the device-parameter caption, otherwise the journal caption. The two
            // dropdown entries below get both captions in either case.
            if (DeviceParamShow)
            {
                tsbViewKind.Text = itmDeviceParam.Text;
                tsbViewKind.ToolTipText = itmDeviceParam.ToolTipText;
            }
            else
            {
                tsbViewKind.Text = itmJournal.Text;
                tsbViewKind.ToolTipText = itmJournal.ToolTipText;
            }
            tsmiDeviceParam.Text = itmDeviceParam.Text;
            tsmiDeviceParam.ToolTipText = itmDeviceParam.ToolTipText;
            tsmiJournal.Text = itmJournal.Text;
            tsmiJournal.ToolTipText = itmJournal.ToolTipText;
            itmTopAlign.Text = cConst.ITM_TOPALIGN_CAP;
            itmTopAlign.ToolTipText = itmTopAlign.Text;
            itmBottomAlign.Text = cConst.ITM_BUTTOMALIGN_CAP;
            itmBottomAlign.ToolTipText = itmBottomAlign.Text;
            itmLeftAlign.Text = cConst.ITM_LEFTALIGN_CAP;
            itmLeftAlign.ToolTipText = itmLeftAlign.Text;
            itmRightAlign.Text = cConst.ITM_RIGHTALIGN_CAP;
            itmRightAlign.ToolTipText = itmRightAlign.Text;
            // This assumes lvDevice has at least two columns and lvReport at least one; otherwise
            // the indexer throws.
            lvDevice.Columns[0].Text = cConst.CAPTION_NO_NAME;
            lvDevice.Columns[1].Text = cConst.DESC_CAP;
            lvReport.Columns[0].Text = cConst.CAPTION_NO_NAME;
            // The array position is the caption index. A report item whose Tag parses to that
            // number gets the caption: Tag 5 maps to RADIOMODEM_CE831, and Tag 1 maps to
            // REPORT_CE_CAP.
            string[] ReportCaptions = new string[]
            {
                cConst.REPORT_SEARCH_CAP,
                cConst.REPORT_CE_CAP,
                cConst.REPORT_NETWORK_STRUCT_CAP,
                cConst.NETWORK_SCANNER_CAP,
                cConst.COUNTER_CHANGER_CAP,
                cConst.RADIOMODEM_CE831
            };
            // An item keeps its old text if its Tag is null, is not an integer, or is 6 or more. A
            // negative Tag passes this test and would make the indexer throw.
            for (int i = 0; i < lvReport.Items.Count; i++)
            {
                int ItemIndex;
                if ((lvReport.Items[i].Tag != null)
                    && Int32.TryParse(lvReport.Items[i].Tag.ToString(), out ItemIndex)
                    && ItemIndex < ReportCaptions.Length)
                {
                    lvReport.Items[i].Text = ReportCaptions[ItemIndex];
                }
            }
            miExcelExport.Text = cConst.EXPORT_TO_EXCEL;
            // Runs only on the first pass. It appends the item with Tag 5, so later language
            // changes retitle it through the loop above. At load the caption loop has already run
            // before this item exists, so its text is set directly.
            if (OnFormLoad)
            {
                ListViewItem lviRadiomodem = new ListViewItem();
                lviRadiomodem.Text = cConst.RADIOMODEM_CE831;
                lviRadiomodem.Tag = 5;
                lviRadiomodem.ImageIndex = 5;
                lvReport.Items.Add(lviRadiomodem);

                // Index 3 is removed before index 2 on purpose. Removing 2 first would shift the
                // old item 3 down into slot 2, and a second removal would then take the wrong
                // item. The list must hold at least four items here, counting the one just added.
                lvReport.Items.Remove(lvReport.Items[3]);
                lvReport.Items.Remove(lvReport.Items[2]);
            }
            lbDeviceInfo.Text = cConst.DEVICE_CONTINUE_NOTE_CAP;
            // Calls the size-change handler directly with null event arguments, so the layout is
            // recalculated for captions whose lengths may have changed.
            fMain_SizeChanged(this, null);
            if (!OnFormLoad)
            {
                // Selecting the tree root first moves the UI away from any device view before the
                // device DLL is saved, freed and cleared in the steps that follow.
                tvMain.SelectedNode = tvMain.Nodes[0];
                // The order matters: parameters are saved while the DLL is still loaded, then the
                // DLL is freed and the in-memory parameters are cleared.
                cMain.SaveDeviceParameters();
                cMain.FreeDeviceDll();
                cMain.ClearDeviceParameters();
                // Descriptions are refilled for DLL groups 2 through 5 so that their texts follow
                // the new language; the specifications loaded next also depend on
                // cLanguage.LanguageID.
                cSetting.FillDllDesc(2);
                cSetting.FillDllDesc(3);
                cSetting.FillDllDesc(4);
                cSetting.FillDllDesc(5);
                LoadDeviceSpecifications();
                // Both trees are tagged "Free" before the exchange-mode handler runs below, which
                // re-enters the normal selection path.
                tvMain.Tag = "Free";
                tvFunction.Tag = "Free";
                // Both mode items are unchecked so that the click handler starts from a neutral
                // state and checks only the mode it applies.
                itmDeviceMode.Checked = false;
                itmNetworkMode.Checked = false;
                // Reapplies the stored exchange mode through the same handler a menu click uses.
                // Mode 0 selects devices, mode 1 selects the network, and any other value is first
                // corrected to 0 so that an invalid saved mode falls back to device mode.
                switch (cGroup.ExchangeMode)
                {
                    case 0:
                        itmExchangeMode_Click_(itmDeviceMode, null);
                        break;
                    case 1:
                        itmExchangeMode_Click_(itmNetworkMode, null);
                        break;
                    default:
                        cGroup.ExchangeMode = 0;
                        itmExchangeMode_Click_(itmDeviceMode, null);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds DeviceSpecification with one string per entry of cSetting.DeviceDllList, at the
        /// same index. Each string is the first line of a text file named after the current
        /// language ID and the module name. For example, language 1049 and module name M give
        /// DEVICE_SPECIFICATION_FOLDER + "1049_M.txt". Entries start as an empty string and stay
        /// empty when no file can be opened or read. The array is reallocated on every call, so
        /// entries from the previous language never survive.
        /// </summary>
        private void LoadDeviceSpecifications()
        {
            int i;
            string FileName;
            StreamReader file = null;
            DeviceSpecification = new string[cSetting.DeviceDllList.Length];
            for (i = 0; i < cSetting.DeviceDllList.Length; i++)
            {
                DeviceSpecification[i] = "";
                FileName = cLanguage.LanguageID.ToString() + "_" + cSetting.DeviceDllList[i].ModuleName + ".txt";
                FileName = cMain.DEVICE_SPECIFICATION_FOLDER + FileName;
                // The File.Exists check and the try around OpenText both lead to the same result,
                // a null reader, when the file is missing or locked.
                if (File.Exists(FileName))
                {
                    try
                    {
                        file = File.OpenText(FileName);
                    }
                    catch
                    {
                        file = null;
                    }
                }
                if (file != null)
                {
                    try
                    {
                        // Only the first line is used. An empty file makes ReadLine return null,
                        // which is stored as-is rather than as an empty string.
                        DeviceSpecification[i] = file.ReadLine();
                    }
                    catch
                    {
                        DeviceSpecification[i] = "";
                    }
                    file.Close();
                }
            }
        }

        /// <summary>
        /// Default values for every setting that LoadSettingFromFile reads. It runs before each
        /// load and again whenever parsing fails, so a bad or partial file never leaves a mix of
        /// file values and stale values. activeModuleCommChanID is not part of it and is not
        /// touched here.
        /// </summary>
        private void ResetSetting()
        {
                // Размеры
                TreeWidth = 205;
                DevFunctionHeight = 205;
                NetFunctionHeight = 205;
                TaskHeight = 205;
                // WState 0 is the value SaveSettingToFile writes for any window state other than
                // maximized.
                WState = 0;
                WWidth = 880;
                WHeight = 660;
                // Настройки показа
                itmToolBarShow.Checked = true;
                itmPathShow.Checked = true;
                itmButtonText.Checked = true;
                itmButtonHint.Checked = true;
                itmStatusBar.Checked = true;
                // Вид окон
                DeviceParamShow = true;
                DeviceView = 0;
                ButtonTopAlign = true;
                ButtonLeftAlign = true;
                // Язык
                cLanguage.LanguageID = 1049;
                // Вид справочников
                ProtocolDirectory.WState = 0;
                ProtocolDirectory.WWidth = 600;
                ProtocolDirectory.WHeight = 450;
                ProtocolDirectory.ViewType = 0;
                ProtocolDirectory.GroupView = false;
                CommChanDirectory.WState = 0;
                CommChanDirectory.WWidth = 600;
                CommChanDirectory.WHeight = 450;
                CommChanDirectory.ViewType = 0;
                CommChanDirectory.GroupView = false;
                StorageDirectory.WState = 0;
                StorageDirectory.WWidth = 600;
                StorageDirectory.WHeight = 450;
                StorageDirectory.ViewType = 0;
                StorageDirectory.GroupView = false;
                // Вид монитора обмена
                MonitorView.WindowAlign = 0;
                MonitorView.WindowWidth= 208;
                MonitorView.WindowHeight = 205;
                MonitorView.UseDefaultFont = true;
                // CustomFont must be non-null before loading, because LoadSettingFromFile builds
                // the stored font from this font's family name and only the size comes from the
                // file.
                MonitorView.CustomFont = this.Font;
                // StringsMaxCount is read back with ushort.Parse, so saved values above 65535 fail
                // the load and reset every setting.
                MonitorView.StringsMaxCount = 1000;
                MonitorView.AutoScroll = true;
                MonitorView.ShowModuleName = false;
                MonitorView.ShowDateTime = true;
                MonitorView.ShowDigitPackage = true;
                MonitorView.ShowASCIIPackage = true;
                // Colors are kept as ARGB integers because the file stores them with int.ToString
                // and reads them with int.Parse.
                MonitorView.InfoTextColor = Color.Black.ToArgb();
                MonitorView.WarningTextColor = Color.Green.ToArgb();
                MonitorView.ErrorTextColor = Color.Brown.ToArgb();
                MonitorView.SPackageTextColor = Color.Red.ToArgb();
                MonitorView.RPackageTextColor = Color.Blue.ToArgb();
                MonitorView.ShowDeviceActions = true;
                MonitorView.ShowProtocolActions = true;
                MonitorView.ShowCommActions = true;
                MonitorView.ShowStorageActions = true;
                MonitorView.UnitePackage = true;
                MonitorView.DigitPackageView = 0;
                MonitorView.PackageMaxLength = 16;
                // По умолчанию работать с устройствами
                cGroup.ExchangeMode = 0;
        }
        /// <summary>
        /// activeModuleCommChanID is passed by ref. It is changed only if the file exists and has a
        /// final line for it. An unparsable final line sets it to 0, because TryParse writes 0 on
        /// failure, and a missing file leaves the caller's value as it was.
        /// </summary>
        private void LoadSettingFromFile(ref int activeModuleCommChanID)
        {
            string FileName;
            StreamReader file = null;
            Cursor.Current = Cursors.WaitCursor;
            // Defaults are applied first, so a missing or unreadable file simply leaves the
            // program on its defaults.
            ResetSetting();
            // Reads the same path that SaveSettingToFile writes. The file is UTF-16 with a
            // byte-order mark, which the reader from File.OpenText detects.
            FileName = cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\" + "Setting.dss";
            if (File.Exists(FileName))
            {
                try
                {
                    file = File.OpenText(FileName);
                }
                catch
                {
                    file = null;
                }
            }
            if (file != null)
            {
                // Values are read strictly in the order SaveSettingToFile writes them, one per
                // line. Adding, removing or reordering a field in either method without the other
                // shifts every later value. A shifted value may parse into the wrong field or
                // throw and reset everything. A file that ends early returns null from ReadLine,
                // and Parse then throws, which also triggers the reset.
                try
                {
                    // Размер окна и размеры компонентов
                    WState = int.Parse(file.ReadLine());
                    WWidth = int.Parse(file.ReadLine());
                    WHeight = int.Parse(file.ReadLine());
                    TreeWidth = int.Parse(file.ReadLine());
                    DevFunctionHeight = int.Parse(file.ReadLine());
                    NetFunctionHeight = int.Parse(file.ReadLine());
                    TaskHeight = int.Parse(file.ReadLine());
                    // Настройка деталей вывода
                    itmToolBarShow.Checked = bool.Parse(file.ReadLine());
                    itmPathShow.Checked = bool.Parse(file.ReadLine());
                    itmButtonText.Checked = bool.Parse(file.ReadLine());
                    itmButtonHint.Checked = bool.Parse(file.ReadLine());
                    itmStatusBar.Checked = bool.Parse(file.ReadLine());
                    // Вид окна и режим окна параметров устройства
                    DeviceParamShow = bool.Parse(file.ReadLine());
                    // Режим показа вкладки Device
                    DeviceView = byte.Parse(file.ReadLine());
                    // Ориентация органов управления и новости
                    ButtonTopAlign = bool.Parse(file.ReadLine());
                    ButtonLeftAlign = bool.Parse(file.ReadLine());
                    // Язык ДДБ
                    cLanguage.LanguageID = uint.Parse(file.ReadLine());
                    // Информация окна справочника протоколов
                    ProtocolDirectory.WState = int.Parse(file.ReadLine());
                    ProtocolDirectory.WWidth = int.Parse(file.ReadLine());
                    ProtocolDirectory.WHeight = int.Parse(file.ReadLine());
                    ProtocolDirectory.ViewType = byte.Parse(file.ReadLine());
                    ProtocolDirectory.GroupView = bool.Parse(file.ReadLine());
                    // Информация окна справочника каналов связей
                    CommChanDirectory.WState = int.Parse(file.ReadLine());
                    CommChanDirectory.WWidth = int.Parse(file.ReadLine());
                    CommChanDirectory.WHeight = int.Parse(file.ReadLine());
                    CommChanDirectory.ViewType = byte.Parse(file.ReadLine());
                    CommChanDirectory.GroupView = bool.Parse(file.ReadLine());
                    // Информация окна справочника хранилищ
                    StorageDirectory.WState = int.Parse(file.ReadLine());
                    StorageDirectory.WWidth = int.Parse(file.ReadLine());
                    StorageDirectory.WHeight = int.Parse(file.ReadLine());
                    StorageDirectory.ViewType = byte.Parse(file.ReadLine());
                    StorageDirectory.GroupView = bool.Parse(file.ReadLine());
                    // Режим обмена
                    cGroup.ExchangeMode = byte.Parse(file.ReadLine());
                    // Вид монитора обмена
                    MonitorView.WindowAlign = byte.Parse(file.ReadLine());
                    MonitorView.WindowWidth = int.Parse(file.ReadLine());
                    MonitorView.WindowHeight = int.Parse(file.ReadLine());
                    MonitorView.UseDefaultFont = bool.Parse(file.ReadLine());
                    // Only the point size is stored; the family comes from the current CustomFont,
                    // which here is the form font set by ResetSetting. A saved "9" yields the form
                    // font's family at 9 points. The size is parsed in the current culture, just
                    // as it was written.
                    MonitorView.CustomFont = new Font(MonitorView.CustomFont.FontFamily.Name, float.Parse(file.ReadLine()));
                    MonitorView.StringsMaxCount = ushort.Parse(file.ReadLine());
                    MonitorView.AutoScroll = bool.Parse(file.ReadLine());
                    MonitorView.ShowModuleName = bool.Parse(file.ReadLine());
                    MonitorView.ShowDateTime = bool.Parse(file.ReadLine());
                    MonitorView.ShowDigitPackage = bool.Parse(file.ReadLine());
                    MonitorView.ShowASCIIPackage = bool.Parse(file.ReadLine());
                    MonitorView.InfoTextColor = int.Parse(file.ReadLine());
                    MonitorView.WarningTextColor = int.Parse(file.ReadLine());
                    MonitorView.ErrorTextColor = int.Parse(file.ReadLine());
                    MonitorView.SPackageTextColor = int.Parse(file.ReadLine());
                    MonitorView.RPackageTextColor = int.Parse(file.ReadLine());
                    MonitorView.ShowDeviceActions = bool.Parse(file.ReadLine());
                    MonitorView.ShowProtocolActions = bool.Parse(file.ReadLine());
                    MonitorView.ShowCommActions = bool.Parse(file.ReadLine());
                    MonitorView.ShowStorageActions = bool.Parse(file.ReadLine());
                    MonitorView.UnitePackage = bool.Parse(file.ReadLine());
                    MonitorView.DigitPackageView = byte.Parse(file.ReadLine());
                    // byte fields such as PackageMaxLength accept only 0 to 255. An out-of-range
                    // value throws OverflowException and resets all settings.
                    MonitorView.PackageMaxLength = byte.Parse(file.ReadLine());
                    // Параметры добавленные в более поздних версиях
                    // Тип сортировки справочников ПРоТОКОЛЫ-КАНАЛЫ_СВЯЗИ-ХРАНИЛИЩА
                    if (!file.EndOfStream)
                    {
                        // The trailing values are optional, so files that end after
                        // PackageMaxLength still load. TryParse never throws here, and unparsable
                        // text sets the sort type to 0.
                        byte.TryParse(file.ReadLine(), out ProtocolDirectory.SortType);
                    }
                    if (!file.EndOfStream)
                    {
                        byte.TryParse(file.ReadLine(), out CommChanDirectory.SortType);
                    }
                    if (!file.EndOfStream)
                    {
                        byte.TryParse(file.ReadLine(), out StorageDirectory.SortType);
                    }
                    // Идентификатор активного модуля 'КАНАЛА СВЯЗИ'
                    if (!file.EndOfStream)
                    {
                        int.TryParse(file.ReadLine(), out activeModuleCommChanID);
                    }
                }
                catch
                {
                    // Any exception in the block discards every value already read and restores
                    // all defaults, instead of keeping a partial load.
                    ResetSetting();
                }
                // Close runs after both the success and failure paths, because the catch swallows
                // the exception.
                file.Close();
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Writes every setting as a separate line, in the exact order that LoadSettingFromFile
        /// reads them. Any change here needs the matching change there.
        /// </summary>
        private void SaveSettingToFile(int activeModuleCommChanID)
        {
            Cursor.Current = Cursors.WaitCursor;
            // CreateDirectory does nothing when the folder already exists, so these calls only
            // guarantee that the path is present before the writer opens the file.
            Directory.CreateDirectory(cMain.SETTING_FOLDER);
            Directory.CreateDirectory(cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\");
            // Passing false for append overwrites the whole file, and Encoding.Unicode writes
            // UTF-16 with a byte-order mark.
            StreamWriter file = new StreamWriter(cMain.SETTING_FOLDER + cMain.INTERFACE_SETTING_FOLDER + "\\" + "Setting.dss", false, Encoding.Unicode);
            // Only maximized maps to 1. Minimized and normal both save as 0, so a minimized window
            // reopens in the normal state.
            if (WindowState == FormWindowState.Maximized)
            {
                WState = 1;
            }
            else
            {
                WState = 0;
            }
            // Размер окна и размеры компонентов
            file.WriteLine(WState.ToString());
            file.WriteLine(WWidth.ToString());
            file.WriteLine(WHeight.ToString());
            file.WriteLine(TreeWidth.ToString());
            file.WriteLine(DevFunctionHeight.ToString());
            file.WriteLine(NetFunctionHeight.ToString());
            file.WriteLine(TaskHeight.ToString());
            // Настройка деталей вывода
            file.WriteLine(itmToolBarShow.Checked.ToString());
            file.WriteLine(itmPathShow.Checked.ToString());
            file.WriteLine(itmButtonText.Checked.ToString());
            file.WriteLine(itmButtonHint.Checked.ToString());
            file.WriteLine(itmStatusBar.Checked.ToString());
            // Вид окна и режим окна параметров устройства
            file.WriteLine(DeviceParamShow.ToString());
            // Режим показа вкладки Device
            file.WriteLine(DeviceView.ToString());
            // Ориентация органов управления и новости
            file.WriteLine(ButtonTopAlign.ToString());
            file.WriteLine(ButtonLeftAlign.ToString());
            // Язык ДДБ
            file.WriteLine(cLanguage.LanguageID.ToString());
            // Информация окна справочника протоколов
            file.WriteLine(ProtocolDirectory.WState.ToString());
            file.WriteLine(ProtocolDirectory.WWidth.ToString());
            file.WriteLine(ProtocolDirectory.WHeight.ToString());
            file.WriteLine(ProtocolDirectory.ViewType.ToString());
            file.WriteLine(ProtocolDirectory.GroupView.ToString());
            // Информация окна справочника каналов связей
            file.WriteLine(CommChanDirectory.WState.ToString());
            file.WriteLine(CommChanDirectory.WWidth.ToString());
            file.WriteLine(CommChanDirectory.WHeight.ToString());
            file.WriteLine(CommChanDirectory.ViewType.ToString());
            file.WriteLine(CommChanDirectory.GroupView.ToString());
            // Информация окна справочника хранилищ
            file.WriteLine(StorageDirectory.WState.ToString());
            file.WriteLine(StorageDirectory.WWidth.ToString());
            file.WriteLine(StorageDirectory.WHeight.ToString());
            file.WriteLine(StorageDirectory.ViewType.ToString());
            file.WriteLine(StorageDirectory.GroupView.ToString());
            // Параметры обмена
            file.WriteLine(cGroup.ExchangeMode.ToString());
            // Вид монитора обмена
            file.WriteLine(MonitorView.WindowAlign.ToString());
            file.WriteLine(MonitorView.WindowWidth.ToString());
            file.WriteLine(MonitorView.WindowHeight.ToString());
            file.WriteLine(MonitorView.UseDefaultFont.ToString());
            // Only the font size is written, matching the loader, which rebuilds the font from the
            // current family name.
            file.WriteLine(MonitorView.CustomFont.Size.ToString());
            file.WriteLine(MonitorView.StringsMaxCount.ToString());
            file.WriteLine(MonitorView.AutoScroll.ToString());
            file.WriteLine(MonitorView.ShowModuleName.ToString());
            file.WriteLine(MonitorView.ShowDateTime.ToString());
            file.WriteLine(MonitorView.ShowDigitPackage.ToString());
            file.WriteLine(MonitorView.ShowASCIIPackage.ToString());
            file.WriteLine(MonitorView.InfoTextColor.ToString());
            file.WriteLine(MonitorView.WarningTextColor.ToString());
            file.WriteLine(MonitorView.ErrorTextColor.ToString());
            file.WriteLine(MonitorView.SPackageTextColor.ToString());
            file.WriteLine(MonitorView.RPackageTextColor.ToString());
            file.WriteLine(MonitorView.ShowDeviceActions.ToString());
            file.WriteLine(MonitorView.ShowProtocolActions.ToString());
            file.WriteLine(MonitorView.ShowCommActions.ToString());
            file.WriteLine(MonitorView.ShowStorageActions.ToString());
            file.WriteLine(MonitorView.UnitePackage.ToString());
            file.WriteLine(MonitorView.DigitPackageView.ToString());
            file.WriteLine(MonitorView.PackageMaxLength.ToString());
            // Параметры добавленные в более поздних версиях
            // Тип сортировки справочников ПРоТОКОЛЫ-КАНАЛЫ_СВЯЗИ-ХРАНИЛИЩА
            file.WriteLine(ProtocolDirectory.SortType.ToString());
            file.WriteLine(CommChanDirectory.SortType.ToString());
            file.WriteLine(StorageDirectory.SortType.ToString());
            // Идентификатор активного модуля 'КАНАЛА СВЯЗИ'
            file.WriteLine(activeModuleCommChanID.ToString());
            file.Close();
            Cursor.Current = Cursors.Default;
        }

        #region "Регистрация"
        public static void LoadSerialFromRegistry()
        {
            cMain.Serial = "";
        }
        public static void SaveSerialToRegistry()
        {
        }
        #endregion

        /// <summary>
        /// ObjectIndex and DeviceIndex index into cGroup.Network.Objects and its Devices, and they
        /// are also what the matching tree nodes hold in their Tag. Nodes are recognized by image
        /// index: the root must be 0, object nodes are 1, and device nodes are 2 through 9.
        /// </summary>
        public void NetworkDeviceChangeState(int ObjectIndex, int DeviceIndex)
        {
            // The root image index chooses the branch. With 0 the network tree is searched and
            // report subscribers are notified; with 10 only the device control is refreshed. Any
            // other value does nothing.
            if (tvMain.Nodes[0].ImageIndex == 0)
            {
                for (int i = 0; i < tvMain.Nodes[0].Nodes.Count; i++)
                {
                    if (tvMain.Nodes[0].Nodes[i].ImageIndex == 1)
                    {
                        // Object nodes with image 1 must carry a numeric Tag, because int.Parse
                        // throws on a null or non-numeric Tag.
                        if (ObjectIndex == int.Parse(tvMain.Nodes[0].Nodes[i].Tag.ToString()))
                        {
                            for (int j = 0; j < tvMain.Nodes[0].Nodes[i].Nodes.Count; j++)
                            {
                                // Only children whose image lies in the device range 2 to 9 are
                                // compared, so other child nodes under an object never have their
                                // Tag parsed.
                                if ((tvMain.Nodes[0].Nodes[i].Nodes[j].ImageIndex >= 2)
                                    && (tvMain.Nodes[0].Nodes[i].Nodes[j].ImageIndex <= 9))
                                {
                                    if (DeviceIndex == int.Parse(tvMain.Nodes[0].Nodes[i].Nodes[j].Tag.ToString()))
                                    {
                                        // The new icon is computed from the device's current
                                        // ExchangeState and SessionState, which keeps it inside
                                        // the range tested above, so the node can be found again
                                        // on the next change.
                                        tvMain.Nodes[0].Nodes[i].Nodes[j].ImageIndex = cGroup.GetNetworkDeviceImageIndex(cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].ExchangeState, cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex].SessionState);
                                        // The selected image is set to the same index, so a
                                        // selected node shows the new state too, rather than an
                                        // older icon.
                                        tvMain.Nodes[0].Nodes[i].Nodes[j].SelectedImageIndex = tvMain.Nodes[0].Nodes[i].Nodes[j].ImageIndex;
                                        break;
                                    }
                                }
                            }
                            // The search stops at the first object node whose Tag matches, even if
                            // none of its children matched DeviceIndex.
                            break;
                        }
                    }
                }

                // Subscribers are notified only in the network-tree branch, and only when any are
                // attached, whether or not a matching node was found.
                if (ChangeReportDeviceState != null)
                {
                    ChangeReportDeviceState(ObjectIndex, DeviceIndex);
                }
            }

            // When the root shows image 10 and the device control exists, it reloads its info for
            // the active module and version, without using ObjectIndex or DeviceIndex.
            if((tvMain.Nodes[0].ImageIndex == 10) && (this.ctrlDevice != null))
                this.ctrlDevice.FillInfoFromDevice(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx);
        }
    }
}
