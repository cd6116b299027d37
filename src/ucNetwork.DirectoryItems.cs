/*
 * Manages the directory list of the network control: a list view of protocol,
 * communication-channel and storage modules. SettingType selects which of the three kinds the add,
 * copy, delete, view and sort handlers act on. New items come from a settings Dll loaded through
 * cSetting, read back with GetDllSetting and stored by cGroup. Copy, delete and rename act on the
 * selected rows through the ID kept in each row's DirectoryElemTagData tag, and FillSettingList
 * then rebuilds the list. Property dialogs go through ShowPropertyForm_, which loads a module's
 * language before its Dll, moves settings between cGroup.Network and the Dll around the Dll's own
 * dialog, and afterwards reloads the language and state of the active module. View mode, grouping
 * and sort order are kept per kind in fMain's directory objects and applied to lvDirectory.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace AdminTools
{
    /// <summary>
    /// Управляющий элемент Сеть и каталог
    /// </summary>
    public partial class ucNetwork : UserControl
    {
        #region !_Обработчики событий_!

        /*
         * Добавление нового элемент
         */
        private void itmNewItem_Click(object sender, System.EventArgs e)
        {
            // Result starts at 1 so that, when SettingType matches none of the three kinds, no
            // LoadDll runs and the non-zero value skips the whole add step below; LoadDll
            // returning 0 counts as success.
            int Result = 1;
            string Descr;
            // The menu item's Tag carries the Dll path. Its Text is reused below, as an argument
            // of AddNewDirectoryItem and as the prefix of any error message, so every item of the
            // New menu needs both set.
            string DllPath = ((ToolStripMenuItem)(object)sender).Tag.ToString(); // Путь к добавляемой Dll

            // The path is marshalled to a BSTR for the LoadDll call and freed straight after it,
            // so the string only has to live for that call; FreeBSTR must stay after the last
            // LoadDll that uses p.
            IntPtr p = Marshal.StringToBSTR(DllPath); // Карабчик памяти - новый элемент
            if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протокол
            {
                Result = cSetting.LoadDll(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_KIND_SETTING, p); // Общие настройки Dll
            }
            if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
            {
                Result = cSetting.LoadDll(cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING, p); // Общие настройки Dll
            }
            if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
            {
                Result = cSetting.LoadDll(cConst.DLL_TYPE_STORAGE, cConst.DLL_KIND_SETTING, p); // Общие настройки Dll
            }
            Marshal.FreeBSTR(p); // Освобождаем карабчик памяти

            if (Result == 0)
            {
                // Descr is derived from the Dll path, not from the menu text, and is passed to
                // AddNewDirectoryItem as its first string.
                Descr = cMain.GetDllNameFromPath(DllPath); // Получаем описание Dll
                if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протокол
                {
                    // On false, GetDllSetting puts an error code into Result, which
                    // AddDllElemShowError turns into text; on true the item is added to cGroup
                    // with the collected setting structure.
                    if (cSetting.GetDllSetting(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_KIND_SETTING, out Result))
                    {
                        if (cGroup.AddNewDirectoryItem(cConst.MODULE_TYPE_PROTOCOL, Descr, ((ToolStripMenuItem)(object)sender).Text, "_", cMain.AddProtocolSetting.SettingStruct))
                        {
                            FillSettingList(); // При успешном добавлении перерисовка
                            // Selecting the last row relies on FillSettingList placing the newly
                            // added item at the end of lvDirectory.
                            lvDirectory.Items[lvDirectory.Items.Count - 1].Selected = true; // Выделение добавленного элемента
                            lvDirectory.Focus(); // Делаем саму верхушку, фокус - он на каталогах
                        }
                    }
                    else
                    {
                        AddDllElemShowError(sender, Result); // Сбой добавления Dll
                    }
                }
                if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
                {
                    if (cSetting.GetDllSetting(cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING, out Result))
                    {
                        if (cGroup.AddNewDirectoryItem(cConst.MODULE_TYPE_COMM_CHANNEL, Descr, ((ToolStripMenuItem)(object)sender).Text, "_", cMain.AddCommSetting.SettingStruct))
                        {
                            FillSettingList(); // При успешном добавлении перерисовка
                            lvDirectory.Items[lvDirectory.Items.Count - 1].Selected = true; // Выделение добавленного элемента
                            lvDirectory.Focus(); // Делаем саму верхушку, фокус - он на каталогах
                        }
                    }
                    else
                    {
                        AddDllElemShowError(sender, Result); // Сбой добавления Dll
                    }
                }
                if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
                {
                    if (cSetting.GetDllSetting(cConst.DLL_TYPE_STORAGE, cConst.DLL_KIND_SETTING, out Result))
                    {
                        if (cGroup.AddNewDirectoryItem(cConst.MODULE_TYPE_STORAGE, Descr, ((ToolStripMenuItem)(object)sender).Text, "_", cMain.AddStorageSetting.SettingStruct))
                        {
                            FillSettingList(); // При успешном добавлении перерисовка
                            lvDirectory.Items[lvDirectory.Items.Count - 1].Selected = true; // Выделение добавленного элемента
                            lvDirectory.Focus(); // Делаем саму верхушку, фокус - он на каталогах
                        }
                    }
                    else
                    {
                        AddDllElemShowError(sender, Result); // Сбой добавления Dll
                    }
                }
            }

            // The settings-kind Dll of the current type is freed whatever happened above,
            // including a failed LoadDll, so it is released on every path through the handler.
            if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протокол
            {
                cSetting.FreeDll(cConst.DLL_TYPE_PROTOCOL, cConst.DLL_KIND_SETTING);
            }
            if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
            {
                cSetting.FreeDll(cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING);
            }
            if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
            {
                cSetting.FreeDll(cConst.DLL_TYPE_STORAGE, cConst.DLL_KIND_SETTING);
            }
        }

        /*
         * Копирование элементов
         */
        private void itmCopyItem_Click(object sender, System.EventArgs e)
        {
            // Any exception thrown while copying goes to Common.ExceptionCommonProc instead of
            // escaping the menu event.
            try
            {
                CopyItem(sender);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void CopyItem(object sender)
        {
            int I, J;
            int[] IDs;


            // Any other sender does nothing; only the context-menu item and the toolbar button
            // start a copy.
            if (sender == itmCopyItem || sender == tsbCopyItem) // Только по пункту копировать
            {
                if (lvDirectory.SelectedItems.Count > 0) // Что-то выделено - есть что копировать
                {
                    // The IDs are captured before the question and the list rebuild, because the
                    // reselection loop below runs after FillSettingList and needs them
                    // independently of the rows.
                    IDs = new int[lvDirectory.SelectedItems.Count]; // Массив ID элементов для копирования

                    for (I = 0; I < IDs.Length; I++) // Заполняем массив ID
                    {
                        // Each row's Tag must be a DirectoryElemTagData; otherwise the cast throws
                        // and the exception reaches ExceptionCommonProc through the wrapper.
                        IDs[I] = ((DirectoryElemTagData)(object)lvDirectory.SelectedItems[I].Tag).ID;
                    }

                    if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протоколы
                    {
                        // Answering No changes nothing, but the reselection loop at the end still
                        // runs over the captured IDs.
                        if (MessageBox.Show(cConst.NETWORK_PROTOCOL_COPY_QUESTION, cConst.INFO_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                // One copy is made per selected ID, in the order of SelectedItems.
                                cGroup.AddDirectoryItemCopy(cConst.MODULE_TYPE_PROTOCOL, IDs[I]); // Копируем тут
                            }
                            FillSettingList(); // И перерисуем список
                        }
                    }
                    if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
                    {
                        if (MessageBox.Show(cConst.NETWORK_COMCHAN_COPY_QUESTION, cConst.INFO_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                cGroup.AddDirectoryItemCopy(cConst.MODULE_TYPE_COMM_CHANNEL, IDs[I]); // Копируем тут
                            }
                            FillSettingList(); // И перерисуем список
                        }
                    }
                    if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
                    {
                        if (MessageBox.Show(cConst.NETWORK_STORAGE_COPY_QUESTION, cConst.INFO_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                cGroup.AddDirectoryItemCopy(cConst.MODULE_TYPE_STORAGE, IDs[I]); // Копируем тут
                            }
                            FillSettingList(); // И перерисуем список
                        }
                    }

                    // After the rebuild, every row whose tag ID equals one of the source IDs is
                    // selected again; only the first matching row per ID is selected, and an ID
                    // with no row is skipped. With IDs {4, 7}, the scan finds the row with ID 4,
                    // selects it and breaks, then does the same for 7.
                    for (I = 0; I < IDs.Length; I++)
                    {
                        for (J = 0; J < lvDirectory.Items.Count; J++) // Новые пункты должны быть
                        {
                            if (IDs[I] == ((DirectoryElemTagData)(object)lvDirectory.Items[J].Tag).ID)
                            {
                                lvDirectory.Items[J].Selected = true; // Выделяем пункт
                                break; // Следующий ID
                            }
                        }
                    }
                }
            }
        }

        /*
         * Удаление элементов
         */
        private void itmDeleteItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exceptions from the deletion are passed to Common.ExceptionCommonProc.
                DeleteItem(sender);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }

        }
        private void DeleteItem(object sender)
        {
            int I;
            int[] IDs;


            // As with copying, only the menu item and the toolbar button trigger deletion.
            if (sender == itmDeleteItem || sender == tsbDeleteItem) // Только по пункту удалить
            {
                if (lvDirectory.SelectedItems.Count > 0) // Что-то выделено - есть что удалять
                {
                    // IDs are collected first so the deletion loop does not depend on the
                    // selection while cGroup changes.
                    IDs = new int[lvDirectory.SelectedItems.Count]; // Массив ID элементов для удаления

                    for (I = 0; I < IDs.Length; I++) // Заполняем массив ID
                    {
                        IDs[I] = ((DirectoryElemTagData)(object)lvDirectory.SelectedItems[I].Tag).ID;
                    }

                    /* Варнинги для разных типов */
                    if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протокол
                    {
                        if (MessageBox.Show(cConst.NETWORK_PROTOCOL_DELETE_QUESTION, cConst.WARNING_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                 // Если эта была активна
                                if (IDs[I] == cGroup.ActiveModule.ProtocolID)
                                {
                                    // When the item being removed is the active protocol,
                                    // ChangeActiveProtocol is told to move from its ID to -1 and
                                    // the active ID is cleared before DeleteDirectoryItem runs, so
                                    // the active ID is no longer the removed item's at deletion
                                    // time.
                                    cMain.ChangeActiveProtocol(-1, cGroup.ActiveModule.ProtocolID); // Меняем на Ничего
                                    cGroup.ActiveModule.ProtocolID = -1;
                                }
                                cGroup.DeleteDirectoryItem(cConst.MODULE_TYPE_PROTOCOL, IDs[I]); // Удаляем тут
                            }

                            // The list is rebuilt once, after every selected item has been
                            // deleted.
                            FillSettingList(); // И перерисуем список
                        }
                    }
                    if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Система связи
                    {
                        if (MessageBox.Show(cConst.NETWORK_COMCHAN_DELETE_QUESTION, cConst.WARNING_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                // Если эта была активна
                                if (IDs[I] == cGroup.ActiveModule.CommChanID)
                                {
                                    // Same order as for protocols: the active communication
                                    // channel is switched to -1 and cleared before its item is
                                    // deleted.
                                    cMain.ChangeActiveCommChan(-1, cGroup.ActiveModule.CommChanID); // Меняем на Ничего
                                    cGroup.ActiveModule.CommChanID = -1;
                                }
                                cGroup.DeleteDirectoryItem(cConst.MODULE_TYPE_COMM_CHANNEL, IDs[I]); // Удаляем тут
                            }

                            FillSettingList(); // И перерисуем список
                        }
                    }
                    if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
                    {
                        if (MessageBox.Show(cConst.NETWORK_STORAGE_DELETE_QUESTION, cConst.WARNING_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            for (I = 0; I < IDs.Length; I++)
                            {
                                // Если эта была активна
                                if (IDs[I] == cGroup.ActiveModule.StorageID)
                                {
                                    // Same order for storage: the active storage is switched to -1
                                    // and cleared before deletion.
                                    cMain.ChangeActiveStorage(-1, cGroup.ActiveModule.StorageID); // Меняем на Ничего
                                    cGroup.ActiveModule.StorageID = -1;
                                }
                                cGroup.DeleteDirectoryItem(cConst.MODULE_TYPE_STORAGE, IDs[I]); // Удаляем тут
                            }

                            FillSettingList(); // И перерисуем список
                        }
                    }
                }
            }
        }

        /*
         * Переименование элементов
         */
        private void itmRenameItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == itmRenameItem || sender == tsbRenameItem) // Только по пункту переименовать
                {
                    // Renaming needs exactly one selected row; zero or several selected rows do
                    // nothing.
                    if (lvDirectory.SelectedItems.Count == 1) // Что-то выделено - есть что переименовывать
                    {
                        // LabelEdit must be true before BeginEdit, since ListViewItem.BeginEdit
                        // throws InvalidOperationException when it is false.
                        lvDirectory.LabelEdit = true;
                        lvDirectory.SelectedItems[0].BeginEdit(); // Запускаем редактирование textbox
                    }
                }
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }

        /*
         * Свойства элемента
         */
        private void itmItemProperty_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exceptions from the property dialog path reach Common.ExceptionCommonProc.
                ShowPropertyForm(sender, e);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void ShowPropertyForm(object sender, System.EventArgs e)
        {
            // DllType 0 and DllKind 1 are the values kept when the row's ImageIndex is outside the
            // cases 0 to 5.
            byte DllType = 0;
            byte DllKind = 1;
            int Xidx;


            // Zero or several selected rows return without opening anything.
            if (lvDirectory.SelectedItems.Count != 1) // По нулю ничего не делаем
            {
                return;
            }

            try
            {
                // Disabling happens inside the try so the finally re-enables the form on every
                // exit, including an exception from the Dll dialog.
                SetSettingFormEnabled(false); // Включить|отключить компоненты
                Xidx = lvDirectory.SelectedItems[0].Index;

                // The image index encodes both the module kind and its state: indexes 0, 2 and 4
                // keep DllKind at 1, indexes 1, 3 and 5 set it to 0. A storage row showing image
                // 5, for example, gives DllType = DLL_TYPE_STORAGE and DllKind = 0.
                switch (lvDirectory.Items[Xidx].ImageIndex)
                {
                    case 0: // Протокол - нет соединеия
                        DllType = cConst.DLL_TYPE_PROTOCOL;
                        break;
                    case 1: // Протокол - есть соединение
                        DllType = cConst.DLL_TYPE_PROTOCOL;
                        DllKind = 0;
                        break;
                    case 2: // Система связи - нет соединенияя
                        DllType = cConst.DLL_TYPE_COMM_CHANNEL;
                        break;
                    case 3: // Система связи - есть соединеиния
                        DllType = cConst.DLL_TYPE_COMM_CHANNEL;
                        DllKind = 0;
                        break;
                    case 4: // УПС - нет соединения
                        DllType = cConst.DLL_TYPE_STORAGE;
                        break;
                    case 5: // УПС - есть соединение
                        DllType = cConst.DLL_TYPE_STORAGE;
                        DllKind = 0;
                        break;
                }

                // The tag supplies the module ID and type description; Xidx is passed so that the
                // state icon of this same row can be updated afterwards.
                ShowPropertyForm_(false, DllType, DllKind, ((DirectoryElemTagData)(lvDirectory.SelectedItems[0].Tag)).ID, ((DirectoryElemTagData)(lvDirectory.SelectedItems[0].Tag)).TypeDescription, Xidx);
            }
            finally
            {
                SetSettingFormEnabled(true); // Включить|отключить компоненты
            }
        }
        private void ShowPropertyForm_(bool showDllSettingFromDevicePropertiesFormFl, byte DllType, byte DllKind, int moduleId, string ModuleTypeDesc, int ModuleIdx)
        {
            int Result = 0;
            IntPtr s;
            string para, CurrModuleDesc;
            bool fl;
            int I;
            cGroup.MODULE_SETTING[] Ms = null;
            int X;
            string SaveHelpTopicID;

            // The current help topic is saved so it can be put back after the Dll dialog.
            SaveHelpTopicID = fMain.HelpTopicID; // Сохраняем старый топик Help


            /* Устанавливаем топик HELP */
            if (DllType == cConst.DLL_TYPE_PROTOCOL) // Протокол
            {
                // The topic name is the kind prefix, an underscore and the module's type
                // description, for example TOPIC_PROTOCOL + "_" + "Serial".
                fMain.HelpTopicID = cConst.TOPIC_PROTOCOL + "_" + ModuleTypeDesc;
            }
            if (DllType == cConst.DLL_TYPE_COMM_CHANNEL) // Коммуникационный канал
            {
                fMain.HelpTopicID = cConst.TOPIC_COMMCHAN + "_" + ModuleTypeDesc;
            }
            if (DllType == cConst.DLL_TYPE_STORAGE) // Устройство памяти
            {
                fMain.HelpTopicID = cConst.TOPIC_STORAGE + "_" + ModuleTypeDesc;
            }
            

            // When neither condition holds, nothing is loaded here, Result stays 0 and ShowSetting
            // below is called for this type and kind without a LoadDll in this method.
            if (DllKind == cConst.DLL_KIND_SETTING || ShowDllSettingFromDevicePropertiesFormFl)
            {
                // The Dll path is looked up from the type and the type description, not taken from
                // the list row.
                para = cMain.GetDllPathByName(DllType, ModuleTypeDesc); // Путь к Dll

                // Вначале ЯЗЫК, а потом уже и Dll - иначе Dll хотят ответить до подгрузки Языка 
                if (!cSetting.LoadModuleLanguage(DllType, ModuleTypeDesc)) // Язык
                {
                    MessageBox.Show(cConst.LANGUAGE_LOAD_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    return; // Ничего нет больше делать
                }

                // The BSTR lives only across the LoadDll call and is freed right after it.
                s = Marshal.StringToBSTR(para);
                Result = cSetting.LoadDll(DllType, DllKind, s);
                Marshal.FreeBSTR(s);

                // LoadDllSettingFromNetwork is called only for the three known kinds; for any
                // other DllType fl is false and nothing is pushed into the Dll.
                if (DllType == cConst.DLL_TYPE_PROTOCOL || DllType == cConst.DLL_TYPE_COMM_CHANNEL || DllType == cConst.DLL_TYPE_STORAGE)
                {
                    fl = cMain.LoadDllSettingFromNetwork(DllType, DllKind, moduleId);
                }
                else
                {
                    fl = false;
                }

                // Settings stored in cGroup.Network for moduleId are pushed into the loaded Dll
                // only when they were found.
                if (fl)
                {
                    cSetting.SetDllSetting(DllType, DllKind);
                }
            }

            // The field records where the dialog was opened from; the decisions below use the
            // parameter directly.
            ShowDllSettingFromDevicePropertiesFormFl = showDllSettingFromDevicePropertiesFormFl;

            // Если все проинициализировалось, то CLR
            if (Result == 0)
            {
                // A non-zero Result from LoadDll skips the dialog and falls through to the error
                // message. ShowSetting gets the handle of the control three parents up as its
                // owner, so this control must sit at least three levels deep in its container
                // chain or the Parent access throws.
                Result = cSetting.ShowSetting(DllType, DllKind, (IntPtr)0, this.Parent.Parent.Parent.Handle); // Обращение к функциям Dll
            }
            // Проверить Settings
            // Изменить при необходимости
            if (Result == 0)
            {
                // Only after a successful dialog are the settings read back from the Dll and, for
                // the three known kinds, written to cGroup.Network under moduleId. If
                // GetDllSetting fails, its code lands in Result but no message is shown.
                if (cSetting.GetDllSetting(DllType, DllKind, out Result))
                {
                    if (DllType == cConst.DLL_TYPE_PROTOCOL || DllType == cConst.DLL_TYPE_COMM_CHANNEL || DllType == cConst.DLL_TYPE_STORAGE)
                    {
                        cMain.SetDllSettingToNetwork(DllType, DllKind, moduleId);
                    }
                }
                // For a communication channel or storage opened from the list with the device
                // kind, the row at ModuleIdx gets the ON or OFF state icon from CheckConnection,
                // so the icon shows the connection after the settings changed.
                if (!showDllSettingFromDevicePropertiesFormFl &&
                    (DllType == cConst.DLL_TYPE_COMM_CHANNEL || DllType == cConst.DLL_TYPE_STORAGE) && DllKind == cConst.DLL_KIND_DEVICE)
                {
                    if (cSetting.CheckConnection(DllType) == cConst.RES_DLL_IS_CONNECT)
                    {
                        lvDirectory.Items[ModuleIdx].StateImageIndex = cConst.STATE_IMG_ON;
                    }
                    else
                    {
                        lvDirectory.Items[ModuleIdx].StateImageIndex = cConst.STATE_IMG_OFF;
                    }
                }                
            }
            // Если что-то случиось - сообщить
            else
            {
                // GetError turns the non-zero code from LoadDll or ShowSetting into the text
                // shown.
                MessageBox.Show(cSetting.GetError(Result), cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // For the settings kind, the Dll is freed and the language of the module that is
            // active for this type is loaded again, since the edited module's language was loaded
            // above.
            if (DllKind == cConst.DLL_KIND_SETTING) // Пришлось тут - нужно корректировать Язык
            {
                cSetting.FreeDll(DllType, cConst.DLL_KIND_SETTING);

                // Ms and X select the cGroup.Network array and the active ID for the type; an
                // unknown type gives null and -1, which leaves CurrModuleDesc empty.
                switch (DllType)
                {
                    case cConst.DLL_TYPE_PROTOCOL: // Протокол
                        Ms = cGroup.Network.Protocol;
                        X = cGroup.ActiveModule.ProtocolID;
                        break;
                    case cConst.DLL_TYPE_COMM_CHANNEL: // Система связи
                        Ms = cGroup.Network.CommChan;
                        X = cGroup.ActiveModule.CommChanID;
                        break;
                    case cConst.DLL_TYPE_STORAGE:
                        Ms = cGroup.Network.Storage; // УПС
                        X = cGroup.ActiveModule.StorageID;
                        break;
                    default:
                        Ms = null;
                        X = -1;
                        break;
                }
                if (Ms != null)
                {
                    // GetTypeDesctiptionByID looks up the active module's type description in the
                    // selected array by ID X.
                    CurrModuleDesc = cGroup.GetTypeDesctiptionByID(Ms, X);
                }
                else
                {
                    CurrModuleDesc = "";
                }
                if (CurrModuleDesc != "")
                {
                    if (cSetting.LoadModuleLanguage(DllType, CurrModuleDesc)) // Язык
                    {
                        // When the active module has the same type description as the one just
                        // edited, its stored settings for ID X are read from cGroup.Network and
                        // pushed into the device-kind Dll.
                        if (ModuleTypeDesc == CurrModuleDesc)
                        {
                            if (cMain.LoadDllSettingFromNetwork(DllType, cConst.DLL_KIND_DEVICE, X)) // Настройки из Network
                            {
                                cSetting.SetDllSetting(DllType, cConst.DLL_KIND_DEVICE);

                                if (!showDllSettingFromDevicePropertiesFormFl && (DllType == cConst.DLL_TYPE_COMM_CHANNEL || DllType == cConst.DLL_TYPE_STORAGE))
                                {
                                    // The active module's row is found by its ID, because it need
                                    // not be the row that was edited.
                                    I = GetLvDirectoryIndexByModuleId(X);

                                    if (cSetting.CheckConnection(DllType) == cConst.RES_DLL_IS_CONNECT)
                                    {
                                        lvDirectory.Items[I].StateImageIndex = cConst.STATE_IMG_ON;
                                    }
                                    else
                                    {
                                        lvDirectory.Items[I].StateImageIndex = cConst.STATE_IMG_OFF;
                                    }                                    
                                }                                
                            }
                        }
                    }
                    else
                    {
                        // If the active module's language cannot be loaded, every row is reset to
                        // this kind's no-connection image (with state image 0 for channels and
                        // storage), the active ID is cleared and the device-kind Dll is freed
                        // before the error appears. The rows are changed only when the call did
                        // not come from the device properties buttons.
                        if (DllType == cConst.DLL_TYPE_PROTOCOL) // Протокол
                        {
                            if (!showDllSettingFromDevicePropertiesFormFl) // Закрыта
                            {
                                for (I = 0; I < lvDirectory.Items.Count; I++)
                                {
                                    lvDirectory.Items[I].ImageIndex = 0; // Протокол - нет соединеия
                                }
                            }
                            cGroup.ActiveModule.ProtocolID = -1;
                        }
                        if (DllType == cConst.DLL_TYPE_COMM_CHANNEL) // Коммуникационный канал
                        {
                            if (!showDllSettingFromDevicePropertiesFormFl) // Закрыта
                            {
                                for (I = 0; I < lvDirectory.Items.Count; I++)
                                {
                                    lvDirectory.Items[I].ImageIndex = 2; // Система связи - нет соединеиния
                                    lvDirectory.Items[I].StateImageIndex = 0;
                                }
                            }
                            cGroup.ActiveModule.CommChanID = -1;
                        }
                        if (DllType == cConst.DLL_TYPE_STORAGE) // УПС
                        {
                            if (!showDllSettingFromDevicePropertiesFormFl) // Закрыта
                            {
                                for (I = 0; I < lvDirectory.Items.Count; I++)
                                {
                                    lvDirectory.Items[I].ImageIndex = 4; // УПС - нет соединения
                                    lvDirectory.Items[I].StateImageIndex = 0;
                                }
                            }
                            cGroup.ActiveModule.StorageID = -1;
                        }

                        cSetting.FreeDll(DllType, cConst.DLL_KIND_DEVICE); // Dll должна работать только если ее Язык загружен!
                        MessageBox.Show(cConst.LANGUAGE_LOAD_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return; // Ничего нет больше делать
                    }
                }
                else
                {
                    cSetting.LoadModuleLanguage(DllType, CurrModuleDesc);
                }
            }
            // Focus returns to the list only when the dialog was opened from the list itself.
            if (!showDllSettingFromDevicePropertiesFormFl)
            {
                lvDirectory.Focus(); // Делаем саму верхушку, фокус - он на каталогах
            }
            // The saved help topic is put back at the end of the normal path.
            fMain.HelpTopicID = SaveHelpTopicID; // Вернули топик Help
        }


        #region Перерисовка списка устройств
        /*
         * Перерисовка списка устройств
         */
        private void itmGroup_Click(object sender, System.EventArgs e)
        {
            // While the directory is loading, the toggle is ignored so the list is not rebuilt in
            // the middle of the load.
            if (LoadList)
            {
                return; // Пока Каталог загружается - Запреты
            }

            // The toggled state is written to the directory object of the current kind, then the
            // list is rebuilt to show or hide groups.
            itmGroup.Checked = !itmGroup.Checked; // Инверсия Checked
            if (SettingType == cConst.SETTING_TYPE_PROTOCOL)
            {
                fMain.ProtocolDirectory.GroupView = itmGroup.Checked;
            }
            if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL)
            {
                fMain.CommChanDirectory.GroupView = itmGroup.Checked;
            }
            if (SettingType == cConst.SETTING_TYPE_STORAGE)
            {
                fMain.StorageDirectory.GroupView = itmGroup.Checked;
            }
            FillSettingList(); // Перерисовка Каталога
        }
        private void itmTileIcon_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All five view menu items share this handler; exceptions from it reach
                // Common.ExceptionCommonProc.
                itmTileIcon_Click_(sender, e);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void itmTileIcon_Click_(object sender, System.EventArgs e) // Внутренняя функция с контролем возможных Exception
        {
            // TILE is kept if the sender is none of the five items; then all five checks stay
            // cleared and the list's View is left as it was.
            byte ViewType = cConst.VIEW_TYPE_TILE; // По умолчанию



            // Запоминаем YES
            itmTileIcon.Checked = false;
            itmLargeIcon.Checked = false;
            itmSmallIcon.Checked = false;
            itmList.Checked = false;
            itmReport.Checked = false;


            try
            {
                // BeginUpdate is called inside the try so the finally always pairs it with
                // EndUpdate.
                lvDirectory.BeginUpdate(); // Не перерисовывать каждую вставку

                // Запоминаем YES
                if (sender == (object)itmTileIcon)
                {
                    itmTileIcon.Checked = true;
                    lvDirectory.View = View.Tile;
                    lvDirectory.FullRowSelect = false; // Не забывать и про Full RowSelect
                    ViewType = cConst.VIEW_TYPE_TILE;
                }
                if (sender == (object)itmLargeIcon)
                {
                    itmLargeIcon.Checked = true;
                    lvDirectory.View = View.LargeIcon;
                    lvDirectory.FullRowSelect = false; // Не забывать и про Full RowSelect
                    ViewType = cConst.VIEW_TYPE_LARGEICON;
                }
                if (sender == (object)itmSmallIcon)
                {
                    itmSmallIcon.Checked = true;
                    lvDirectory.View = View.SmallIcon;
                    lvDirectory.FullRowSelect = false; // Не забывать и про Full RowSelect
                    ViewType = cConst.VIEW_TYPE_SMALLICON;
                }
                if (sender == (object)itmList)
                {
                    itmList.Checked = true;
                    lvDirectory.View = View.List;
                    lvDirectory.FullRowSelect = false; // Не забывать и про Full RowSelect
                    ViewType = cConst.VIEW_TYPE_LIST;
                }
                if (sender == (object)itmReport)
                {
                    itmReport.Checked = true;
                    lvDirectory.View = View.Details;
                    // Only the Details view turns on FullRowSelect; every other view sets it back
                    // to false, so switching away from Details clears it.
                    lvDirectory.FullRowSelect = true; // Не забывать и про Full RowSelect
                    ViewType = cConst.VIEW_TYPE_REPORT;
                }

                // The chosen view is stored per kind, which GetViewType reads back.
                if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протоколы
                {
                    fMain.ProtocolDirectory.ViewType = ViewType;
                }
                if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
                {
                    fMain.CommChanDirectory.ViewType = ViewType;
                }
                if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
                {
                    fMain.StorageDirectory.ViewType = ViewType;
                }
                // Columns are resized for the new view and the sort is reapplied, both while
                // drawing is still suspended.
                ResizeColumns(lvDirectory, ViewType); // Чтобы работал Resize Columns
                ListViewSortItemsByName(lvDirectory); // Сортировка по имени
            }
            finally
            {
                lvDirectory.EndUpdate(); // Теперь лучше делать одну отрисовку
                lvDirectory.Refresh();
                // DoEvents lets the pending paint messages run before the handler returns.
                Application.DoEvents();
            }           
        }
        private byte GetViewType()
        {
            if (SettingType == cConst.SETTING_TYPE_PROTOCOL) // Протоколы
            {
                return fMain.ProtocolDirectory.ViewType;
            }
            else if (SettingType == cConst.SETTING_TYPE_COMM_CHANNEL) // Коммуникационный канал
            {
                return fMain.CommChanDirectory.ViewType;
            }
            else if (SettingType == cConst.SETTING_TYPE_STORAGE) // Устройство памяти
            {
                return fMain.StorageDirectory.ViewType;
            }
            else
            {
                // An unknown SettingType yields the tile view, the same default itmTileIcon_Click_
                // starts from.
                return cConst.VIEW_TYPE_TILE;
            }
        }
        #endregion Перерисовка списка устройств


        #region ShowDllSettingFromDevicePropertiesForm
        /*
         * ShowDllSettingFromDevicePropertiesForm
         */
        private void B_ExchangeProtocol_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The combo's SelectedIndex is used both to index cGroup.Network.Protocol and as
                // ModuleIdx, so the combo must list modules in the array's order; with no
                // selection the index -1 throws and the exception reaches ExceptionCommonProc.
                int idx = cbDeviceProtocol.SelectedIndex;
                // Passing true tells ShowPropertyForm_ not to refocus lvDirectory and not to
                // change its row icons.
                ShowPropertyForm_(true, cConst.DLL_TYPE_PROTOCOL, cConst.DLL_KIND_SETTING, cGroup.Network.Protocol[idx].ID, cGroup.Network.Protocol[idx].TypeDescription, idx);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void B_CommChannel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same pattern for communication channels: the combo index selects the entry in
                // cGroup.Network.CommChan.
                int idx = cbDeviceCommChan.SelectedIndex;
                ShowPropertyForm_(true, cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING, cGroup.Network.CommChan[idx].ID, cGroup.Network.CommChan[idx].TypeDescription, idx);
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void ShowDllSettingFromDevicePropertiesForm(byte DllType, ComboBox cb, cGroup.MODULE_SETTING[] elems)
        {
            // With no selection there is nothing to show, so the method returns before touching
            // the help topic.
            if (cb.SelectedIndex < 0) // UserLocation
            {
                return;
            }

            int idx = cb.SelectedIndex;
            // The type description comes from elems, but the IDs used below come from the
            // cGroup.Network array of the same type at the same index.
            string para = elems[idx].TypeDescription;

            int Result = 0;
            IntPtr s;
            string Path;
            // DllKind is fixed to the settings kind, so the load block below always runs.
            byte DllKind = cConst.DLL_KIND_SETTING;
            bool fl;


            /* Устанавливаем топик HELP */
            if (DllType == cConst.DLL_TYPE_PROTOCOL) // Протокол
            {
                fMain.HelpTopicID = cConst.TOPIC_PROTOCOL + "_" + para;
            }
            if (DllType == cConst.DLL_TYPE_COMM_CHANNEL) // Коммуникационный канал
            {
                fMain.HelpTopicID = cConst.TOPIC_COMMCHAN + "_" + para;
            }
            if (DllType == cConst.DLL_TYPE_STORAGE) // Устройство памяти
            {
                fMain.HelpTopicID = cConst.TOPIC_STORAGE + "_" + para;
            }

            // The field is set before any early return, so it stays true even if loading the
            // language fails.
            ShowDllSettingFromDevicePropertiesFormFl = true;

            if (DllKind == cConst.DLL_KIND_SETTING)
            {
                Path = cMain.GetDllPathByName(DllType, para); // Путь к Dll

                // Вначале ЯЗЫК, а потом уже и Dll - иначе Dll хотят ответить до подгрузки Языка 
                if (!cSetting.LoadModuleLanguage(DllType, para)) // Язык
                {
                    MessageBox.Show(cConst.LANGUAGE_LOAD_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return; // Ничего нет больше делать
                }

                s = Marshal.StringToBSTR(Path);
                Result = cSetting.LoadDll(DllType, DllKind, s);
                Marshal.FreeBSTR(s);


                // fl stays false for an unknown DllType, so nothing is pushed into the Dll then.
                fl = false;

                if (DllType == cConst.DLL_TYPE_PROTOCOL) // Протокол
                {
                    fl = cMain.LoadDllSettingFromNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.Protocol[idx].ID);
                }
                if (DllType == cConst.DLL_TYPE_COMM_CHANNEL) // Коммуникационный канал
                {
                    fl = cMain.LoadDllSettingFromNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.CommChan[idx].ID);
                }
                if (DllType == cConst.DLL_TYPE_STORAGE) // Устройство памяти
                {
                    fl = cMain.LoadDllSettingFromNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.Storage[idx].ID);
                }
                

                if (fl)
                {
                    cSetting.SetDllSetting(DllType, cConst.DLL_KIND_SETTING);
                }
            }

            // Если все проинициализировалось, то CLR
            if (Result == 0)
            {
                // The owner handle again comes from the control three parents up.
                Result = cSetting.ShowSetting(DllType, DllKind, (IntPtr)0, this.Parent.Parent.Parent.Handle); // Обращение к функциям Dll
            }
            // Проверить Settings
            // Изменить при необходимости
            if (Result == 0)
            {
                // After a successful dialog the edited settings go back to cGroup.Network under
                // the module ID at idx for the matching kind.
                if (cSetting.GetDllSetting(DllType, DllKind, out Result))
                {
                    if (DllType == cConst.DLL_TYPE_PROTOCOL) // Протокол
                    {
                        cMain.SetDllSettingToNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.Protocol[idx].ID);
                    }
                    if (DllType == cConst.DLL_TYPE_COMM_CHANNEL) // Коммуникационный канал
                    {
                        cMain.SetDllSettingToNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.CommChan[idx].ID);
                    }
                    if (DllType == cConst.DLL_TYPE_STORAGE) // Устройство памяти
                    {
                        cMain.SetDllSettingToNetwork(DllType, cConst.DLL_KIND_SETTING, cGroup.Network.Storage[idx].ID);
                    }
                }
            }
            // Если что-то случиось - сообщить
            else
            {
                MessageBox.Show(cSetting.GetError(Result), cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion ShowDllSettingFromDevicePropertiesForm
        #endregion !_Обработчики событий_!



        #region !_Локальные_функции_!
        /*
         * Выводит на экран сбой добавления Dll
         */
        private void AddDllElemShowError(object sender, int Result)
        {
            string Mess;


            // The message joins the menu text and the error text: Text "Serial" and error "Load
            // failed" give "Serial - Load failed".
            Mess = ((ToolStripMenuItem)(object)sender).Text + " - " + cSetting.GetError(Result);

            MessageBox.Show(Mess, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
        /*
         * Обработка состояния кнопок
         */
        private void gbDeviceSetting_Resize(object sender, System.EventArgs e)
        {
            // Each button is shown only while its combo box has a positive width; a width of 0 or
            // less after the resize hides it.
            if (cbDeviceProtocol.Width <= 0)
            {
                B_ExchangeProtocol.Visible = false;
            }
            else
            {
                B_ExchangeProtocol.Visible = true;
            }
            if (cbDeviceCommChan.Width <= 0)
            {
                B_CommChannel.Visible = false;
            }
            else
            {
                B_CommChannel.Visible = true;
            }
        }
        #endregion !_Локальные_функции_!




        #region Функции для модуля измерения параметров каналов связи
        /*
         * Вернуть индекс элемента в SK_CommDllList
         * для заданного индекса в Каталоге
         */
        public static int GetComChan_CommDllListIndex(int commChanIndex)
        {
            int I;


            // Out-of-range indexes, including any index when CommChan is empty, return -1 before
            // the search.
            if (commChanIndex < 0 || commChanIndex >= cGroup.Network.CommChan.Length)
            {
                return -1; // Элемент не найден - нет каналов!
            }

            for (I = 0; I < cSetting.CommDllList.Length; I++)
            {
                // The match is a case-sensitive substring test for a backslash, the channel's type
                // description and ".dll": description "Serial" finds ...\Serial.dll but not
                // ...\MySerial.dll. The first matching entry of CommDllList wins.
                if (cSetting.CommDllList[I].DllPath.IndexOf("\\" + cGroup.Network.CommChan[commChanIndex].TypeDescription + ".dll") >= 0)
                {
                    return I; // Нашли элемент!
                }
            }

            return -1; // Элемент не найден
        }
        #endregion Функции для модуля измерения параметров каналов связи


        #region Find in settings
        /*
         * Find
         */
        private void ConfigFind()
        {
            try
            {
                // The search runs on lvDirectory with the text of the toolbar text box and false
                // as its last argument.
                fConfigFind.ExecuteConfigFind(Tstb_Find.Text, lvDirectory, false); // Не ищем вторую
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
        }
        private void itmFind_Click(object sender, System.EventArgs e)
        {
            ConfigFind();
        }
        private void Tsb_Find_Click(object sender, System.EventArgs e)
        {
            ConfigFind();
        }
        #endregion Find in settings


        #region Для ручного изменения text в found control
        /*
         * Для ручного изменения text в found control
         */
        private void Tstb_Find_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys KeyCode = e.KeyCode;

            // Only Enter and F3 start a search; other keys just edit the text.
            if (KeyCode == Keys.Return || KeyCode == Keys.F3) // Перерисовываем только при нажатии Enter или F3
            {
                ConfigFind();
            }
        }
        #endregion Для ручного изменения text в found control


        #region Сортировка в каталоге
        /*
         * Сортировка по имени
         */
        private bool ListViewSortItemsByName(ListView lv)
        {
            // The stored sort byte is cast straight to SortOrder, so its values must follow that
            // enum: 0 None, 1 Ascending, 2 Descending.
            SortOrder SortType = (SortOrder)GetSortType();

            // Asking for None while the list is already unsorted returns false without refilling
            // the list, so repeated view changes do not rebuild it each time.
            if ((int)SortType == (int)SortOrder.None && lv.Sorting == SortType)
            {
                return false; // Повторять None нельзя!
            }

            lv.Sorting = SortType;

            if ((int)lv.Sorting == (int)SortOrder.None)
            {
                // Clearing the sorter and refilling through FillSettingList_ brings back the
                // unsorted order, since a ListView keeps items in their sorted positions after
                // Sorting becomes None.
                lv.ListViewItemSorter = null;
                FillSettingList_(); // Вывести из первоначального порядка
            }
            else
            {
                ListViewItemComparer Comp = new ListViewItemComparer();
                // An existing sorter is reused when it is a ListViewItemComparer; a sorter of
                // another type makes the cast throw, and it is then replaced by a new comparer.
                if (lv.ListViewItemSorter == null)
                {
                    Comp = new ListViewItemComparer();
                    lv.ListViewItemSorter = Comp;
                }
                else
                {
                    try
                    {
                        Comp = (ListViewItemComparer)(object)lv.ListViewItemSorter;
                    }
                    catch
                    {
                        Comp = new ListViewItemComparer();
                        lv.ListViewItemSorter = Comp;
                    }
                }
                // The comparer's Order follows lv.Sorting, and Sort() reorders the items with it.
                Comp.Order = lv.Sorting;

                lv.Sort();
            }

            return true;
        }        
        private void Tsddi_Sort_ItemClick(object sender, System.EventArgs e)
        {
            try
            {
                ToolStripMenuItem ToolStripMenuItemObj = (ToolStripMenuItem)sender;
                // The menu item's Tag holds a ValAndString whose Val is the sort type; it is
                // stored for the current kind before sorting, because ListViewSortItemsByName
                // reads it back through GetSortType.
                SetSortType((byte)(((ValAndString)(ToolStripMenuItemObj.Tag)).Val));
                lvDirectory.BeginUpdate(); // Не перерисовывать каждую вставку

                ListViewSortItemsByName(lvDirectory); // Сортировка по имени

                // Галочка - выбранный шаблон сортировки
                SetSortItemsState(false, -1); // Все - выключены
                // SetSortItemsState(false, -1) unchecks every item, since -1 matches no index;
                // then only the clicked item is checked.
                ToolStripMenuItemObj.Checked = true;
            }
            catch (Exception EX)
            {
                Common.ExceptionCommonProc(EX);
            }
            finally
            {
                lvDirectory.EndUpdate(); // Теперь лучше делать одну отрисовку
                lvDirectory.Refresh();
                Application.DoEvents();
            }
        }
        private void SetSortType(byte sortType)
        {
            // Each directory kind keeps its own sort type in fMain; an unknown SettingType is
            // reported through Common.ThrowErr.
            switch (SettingType)
            {
                case cConst.SETTING_TYPE_PROTOCOL: // Протоколы
                    fMain.ProtocolDirectory.SortType = sortType;
                    return;
                case cConst.SETTING_TYPE_COMM_CHANNEL: // Коммуникационный канал
                    fMain.CommChanDirectory.SortType = sortType;
                    return;
                case cConst.SETTING_TYPE_STORAGE: // Устройство памяти
                    fMain.StorageDirectory.SortType = sortType;
                    return;
                default:
                    Common.ThrowErr("SetSortType Unknown SettingType!", "_APPLICATION CONTROL EXCEPTION_");
                    break;
            }
        }
        private byte GetSortType()
        {
            switch (SettingType)
            {
                case cConst.SETTING_TYPE_PROTOCOL: // Протоколы
                    return fMain.ProtocolDirectory.SortType;
                case cConst.SETTING_TYPE_COMM_CHANNEL: // Коммуникационный канал
                    return fMain.CommChanDirectory.SortType;
                case cConst.SETTING_TYPE_STORAGE: // Устройство памяти
                    return fMain.StorageDirectory.SortType;
                default:
                    Common.ThrowErr("GetSortType() Unknown SettingType!", "_APPLICATION CONTROL EXCEPTION_");
                    break;
            }
            // Reached only when control returns from ThrowErr in the default branch.
            return 0;
        }
        private void SetSortItemsState(bool state = false, int index = -1)
        {
            int I;
            ToolStripMenuItem ToolStripMenuItemObj;


            // Every drop-down item gets state except the one at index, which is checked; with the
            // defaults all are unchecked. For example, (false, 2) checks item 2 and unchecks the
            // rest.
            for (I = 0; I < Tsmi_Sort.DropDownItems.Count; I++)
            {
                ToolStripMenuItemObj = (ToolStripMenuItem)(object)(Tsmi_Sort.DropDownItems[I]);

                if (I == index) // Требуемый пункт
                {
                    ToolStripMenuItemObj.Checked = true;
                }
                else // Любой др
                {
                    ToolStripMenuItemObj.Checked = state;
                }
            }
        }
        #endregion Сортировка в каталоге



        #region Функции для внешних вызовов
        /*
         * Возвращает индекс элемента в lvDirectory по ID из Network
         */
        public int GetLvDirectoryIndexByModuleId(int id)
        {
            int I;

            // Linear scan by the ID in each row's tag; the first row with that ID wins, and -1
            // means no row has it.
            for (I = 0; I < lvDirectory.Items.Count; I++)
            {
                if (id == ((DirectoryElemTagData)(object)lvDirectory.Items[I].Tag).ID)
                {
                    return I;
                }
            }
            return -1; // Не нашли
        }
        #endregion Функции для внешних вызовов


        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose; the base class
            // then releases the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
