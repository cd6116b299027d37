/*
 * Wires the configuration-master menu commands to the configuration tree, which is the bookmark
 * tree or, in device exchange mode, the main tree. Each command checks that a device node is
 * selected, clears cMain.ConfigManagerAbort and, for the device commands, sets cMain.MasterWork
 * and cMain.MasterWorkShowErrors. It asks for the nodes in fConfigurationMaster, walks the tree
 * with treeview_Node_Walk (device to XML or screen) or tv_node_walk (XML or screen to device),
 * then shows the log or a done message. Exported XML files get a device header element whose
 * UserPass is run through Encrypt, and imports compare the file's ModuleName and VersionIdx with
 * the active module. The file also has network-tree search, Excel export/import of an object's
 * devices, shortcut toggling and small tree and progress helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using System.Data.SQLite;

namespace AdminTools
{
    public partial class fMain : Form
    {
        public static int getCountersInUSPD(string ModuleName, int VersionIndex)
        {
            // -1 is returned whenever the module is unsupported, the descriptor query fails or it
            // reports no counters.
            int CountOfCounters = -1;

            // The name and version are only checked against the arguments; the query below uses
            // the active module's indices, not these parameters.
            if (ModuleName != "CE805M") return CountOfCounters;
            if (VersionIndex != 0 && VersionIndex != 1) return CountOfCounters; // Поддерживается только CE805M v1.01 и выше

            unsafe
            {
                // The descriptor is a local struct passed by address, which is why the block is
                // unsafe; the call fills it in place and returns 0 on success.
                cSetting.DATA_DESC dataDesc = new cSetting.DATA_DESC();
                if (cSetting.DeviceGetDataDesc(cSetting.DeviceDllList[cGroup.ActiveModule.ModuleIdx].Device[cGroup.ActiveModule.VersionIdx].ID, (byte)0, &dataDesc) == (int)0)
                {
                    if (dataDesc.MCCount > 0)
                    {
                        // Integer division: an MCCount of 40 gives 5 and an MCCount of 7 gives 0.
                        CountOfCounters = (int)(dataDesc.MCCount / 8);
                    }
                }
            }

            return CountOfCounters;
        }

        #region Обработчики событий для меню Main
        private void btnReadCfgFromDevToXML_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;
            // Cleared before every run so an abort left over from an earlier run doesn't stop this
            // one.
            cMain.ConfigManagerAbort = false;

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = cConst.CONFIG_MASTER_SAVE_DIALOG_TEXT;
            fileDialog.InitialDirectory = InitDirectory(Environment.SpecialFolder.Personal);
            fileDialog.RestoreDirectory = true;
            // Default name is the device caption, the short date with dots and slashes turned into
            // dashes, then the hour and minute unpadded, so 9:05 ends in "-9-5".
            fileDialog.FileName = String.Format("{0}_{1}-{2}-{3}", cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption, 
                DateTime.Now.ToShortDateString().Replace(".", "-").Replace("/", "-"), DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString());
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                bool logThingsFlag = false;
                bool rSession = false;
                cMain.MasterWork = true;
                cMain.MasterWorkShowErrors = true;

                // Each log line is matched to a node by the text before its first comma, less the
                // CONFIG_MASTER_NODE prefix; see the errors filter below.
                List<string> resLog = new List<string>(); //сюда сохраняются результаты чтения параметров из устройства, чтобы потом вывести их на форму
                #region XML file creation with device info
                //Создаем/перезаписываем xml файл, который будет содержать информацию о устройстве
                XDocument templateStructure = new XDocument(
                    new XElement("device",
                    new XAttribute("dAddress", cGroup.ActiveModule.DeviceAddress.ToString()),
                    new XAttribute("ComputerAddress", cGroup.ActiveModule.ComputerAddress.ToString()),
                    new XAttribute("StorageID", cGroup.ActiveModule.StorageID.ToString()),
                    new XAttribute("saved", DateTime.Now.ToString()), //запись времени создания
                    new XAttribute("ProtocolID", cGroup.ActiveModule.ProtocolID.ToString()),
                    new XAttribute("CommChanID", cGroup.ActiveModule.CommChanID.ToString()),
                    new XAttribute("UserName", cGroup.ActiveModule.UserName),
                    new XAttribute("UserPass", Encrypt(cGroup.ActiveModule.UserPass)),
                    new XAttribute("SessionTimeOut", cGroup.ActiveModule.SessionTimeOut.ToString()),
                    new XAttribute("DeviceIdentifier", cGroup.ActiveModule.DeviceIdentifier),
                    new XAttribute("DeviceIndex", cGroup.ActiveModule.DeviceIndex),
                    new XAttribute("ModuleIdx", cGroup.ActiveModule.ModuleIdx),
                    new XAttribute("ModuleName", cGroup.ActiveModule.ModuleName.ToString()),
                    new XAttribute("ObjectIndex", cGroup.ActiveModule.ObjectIndex),
                    new XAttribute("ObjectAddress", cGroup.ActiveModule.ObjectAddress.ToString()),
                    new XAttribute("ObjectIdentifier", cGroup.ActiveModule.ObjectIdentifier.ToString()),
                    new XAttribute("VersionIdx", cGroup.ActiveModule.VersionIdx)
                    //сюда дальше добавляем новые параметры устройства, которые нужно будет считать из него!!!
                    )//device
                );
                // The header file is written before the node dialog, so if that dialog is
                // cancelled the file stays on disk with only the device element.
                templateStructure.Save(fileDialog.FileName);
                #endregion
                fConfigurationMaster fcfgMaster = new fConfigurationMaster(tvConfig.SelectedNode, null);//форма со списком узлов
                // Cancel resets only MasterWork; MasterWorkShowErrors is still true from above.
                if (fcfgMaster.ShowDialog() == DialogResult.Cancel) { cMain.MasterWork = false; return; }

                Dictionary<string, int> selectedNodes = fcfgMaster.SelectedNodes; //узлы, которые нужно сохранить
                rSession = fcfgMaster.ResumeLastSession; //признак необходимости возобновит прошлую сессию при начале новой
                cMain.MasterWorkShowErrors = fcfgMaster.ShowErrors;//необходимость промежуточного отображения ошибок
                // Passed by reference to the walk: true when errors are to be collected into
                // resLog instead of being shown as they occur.
                logThingsFlag = !fcfgMaster.ShowErrors; //отображать ошибки, если нужно
                // The chosen file name goes to the walk with the header already saved in it.
                treeview_Node_Walk(tvConfig.SelectedNode, ref logThingsFlag, ref resLog, rSession, fileDialog.FileName, true, false, true, selectedNodes);
                
                //вывод лога, если были ошибки в процессе чтения параметров из устройства
                string[] errors = resLog.Where(line => selectedNodes.Keys.ToList().Contains(line.Split(',')[0].Substring(cConst.CONFIG_MASTER_NODE.Length).Trim())).Distinct().ToArray();
                if (errors.Length > 0)
                {
                    exportConfigResultsBox(resLog, selectedNodes.Keys.ToList()).ShowDialog();
                }
                else
                {
                    MessageBox.Show(cConst.CONFIG_MASTER_EXPORT_DONE_MESSAGE);
                }
            }
            // Both flags are restored on every path that gets past the save dialog, whether it was
            // confirmed or not.
            cMain.MasterWorkShowErrors = true;
            cMain.MasterWork = false;
        }

        /// <summary>
        /// Sends the configuration shown in the tree to the device for the nodes picked in the
        /// master form, with no file involved.
        /// </summary>
        private void btnWriteCfgToDev_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;

            cMain.ConfigManagerAbort = false;
            cMain.MasterWork = true;
            cMain.MasterWorkShowErrors = true;

            List<string> resLog = new List<string>(); //сюда сохраняются результаты чтения параметров из устройства, чтобы потом вывести их на форму
            bool logThingsFlag = false;
            bool rSession = false;
            fConfigurationMaster fcfgMaster = new fConfigurationMaster(tvConfig.SelectedNode, null);//форма со списком узлов
            if (fcfgMaster.ShowDialog() == DialogResult.Cancel) { cMain.MasterWork = false; return; }
            
            Dictionary<string, int> selectedNodes = fcfgMaster.SelectedNodes; //узлы, которые нужно сохранить
            rSession = fcfgMaster.ResumeLastSession; //признак необходимости возобновит прошлую сессию при начале новой
            cMain.MasterWorkShowErrors = fcfgMaster.ShowErrors;//необходимость промежуточного отображения ошибок
            logThingsFlag = !fcfgMaster.ShowErrors; //отображать ошибки, если нужно

            // The second argument is null because the values come from the tree, not from an XML
            // document.
            tv_node_walk(tvConfig.SelectedNode, null, ref logThingsFlag, ref resLog, rSession, true, false, false, selectedNodes);

            string[] errors = resLog.Where(line => selectedNodes.Keys.ToList().Contains(line.Split(',')[0].Substring(cConst.CONFIG_MASTER_NODE.Length).Trim())).Distinct().ToArray();
            // When the log holds an abort marker but no node-specific line, errors becomes a
            // one-element array so the results box is shown instead of the done message.
            if (resLog.Contains(cConst.CONFIG_MASTER_ABORT_ERRORS) && !errors.Contains(cConst.CONFIG_MASTER_ABORT_ERRORS) && errors.Length == 0)
            {
                errors = new string[] { cConst.CONFIG_MASTER_ABORT_USER };
            }
            // Same treatment for the user-abort marker; either marker leads to the same
            // one-element array.
            if (resLog.Contains(cConst.CONFIG_MASTER_ABORT_USER) && !errors.Contains(cConst.CONFIG_MASTER_ABORT_USER) && errors.Length == 0)
            {
                errors = new string[] { cConst.CONFIG_MASTER_ABORT_USER };
            }  
            if (errors.Length > 0)
            {
                exportConfigResultsBox(resLog, selectedNodes.Keys.ToList()).ShowDialog();
            }
            else
            {
                MessageBox.Show(cConst.CONFIG_MASTER_EXPORT_DONE_MESSAGE);
            }
            cMain.MasterWorkShowErrors = true;
            cMain.MasterWork = false;
        }

        /// <summary>
        /// Exports to XML without touching the device flags or asking for nodes.
        /// </summary>
        private void btnWriteCfgToXML_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;
            cMain.ConfigManagerAbort = false;

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = cConst.CONFIG_MASTER_SAVE_DIALOG_TEXT;
            fileDialog.InitialDirectory = InitDirectory(Environment.SpecialFolder.Personal);
            fileDialog.RestoreDirectory = true;
            fileDialog.FileName = String.Format("{0}_{1}-{2}-{3}", cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption,
                DateTime.Now.ToShortDateString().Replace(".", "-").Replace("/", "-"), DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString());
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                bool logThingsFlag = false;
                bool rSession = false;
                // Left null and passed with null selectedNodes, so the walk gets no log or node
                // filter here and no result is shown afterwards.
                List<string> resLog = null; //сюда сохраняются результаты чтения параметров из устройства, чтобы потом вывести их на форму
                #region XML file creation with device info
                //Cоздаем/перезаписываем xml файл, который будет содержать информацию о устройстве
                XDocument templateStructure = new XDocument(
                    new XElement("device",
                    new XAttribute("dAddress", cGroup.ActiveModule.DeviceAddress.ToString()),
                    new XAttribute("ComputerAddress", cGroup.ActiveModule.ComputerAddress.ToString()),
                    new XAttribute("StorageID", cGroup.ActiveModule.StorageID.ToString()),
                    new XAttribute("saved", DateTime.Now.ToString()), //запись времени создания
                    new XAttribute("ProtocolID", cGroup.ActiveModule.ProtocolID.ToString()),
                    new XAttribute("CommChanID", cGroup.ActiveModule.CommChanID.ToString()),
                    new XAttribute("UserName", cGroup.ActiveModule.UserName),
                    new XAttribute("UserPass", Encrypt(cGroup.ActiveModule.UserPass)),
                    new XAttribute("SessionTimeOut", cGroup.ActiveModule.SessionTimeOut.ToString()),
                    new XAttribute("DeviceIdentifier", cGroup.ActiveModule.DeviceIdentifier),
                    new XAttribute("DeviceIndex", cGroup.ActiveModule.DeviceIndex),
                    new XAttribute("ModuleIdx", cGroup.ActiveModule.ModuleIdx),
                    new XAttribute("ModuleName", cGroup.ActiveModule.ModuleName.ToString()),
                    new XAttribute("ObjectIndex", cGroup.ActiveModule.ObjectIndex),
                    new XAttribute("ObjectAddress", cGroup.ActiveModule.ObjectAddress.ToString()),
                    new XAttribute("ObjectIdentifier", cGroup.ActiveModule.ObjectIdentifier.ToString()),
                    new XAttribute("VersionIdx", cGroup.ActiveModule.VersionIdx)
                    //сюда дальше добавляем новые параметры устройства, которые нужно будет считать из него!!!
                    )//device
                );
                // The device header is saved first and the walk then gets the same file name.
                templateStructure.Save(fileDialog.FileName);
                #endregion
                //метод, который выгружает конфигурацию в xml. isConfigProc = true
                treeview_Node_Walk(tvConfig.SelectedNode, ref logThingsFlag, ref resLog, rSession, fileDialog.FileName, true, false, false, null);
            }
        }

        private void btnOpenCfgFromXML_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;
            cMain.ConfigManagerAbort = false;

            // A null result ends the handler without doing anything.
            XmlDocument configXmlFile = treeview_Node_Load_From_XML();
            if (configXmlFile != null)
            {
                List<string> resLog = new List<string>(); //сюда сохраняются результаты чтения параметров из устройства, чтобы потом вывести их на форму
                bool logThingsFlag = false;
                // Both sides are compared as strings, so VersionIdx 1 from the active module
                // matches the attribute text "1" written by the export handlers.
                string currntModuleName = cGroup.ActiveModule.ModuleName.ToString();
                string currntVersion = cGroup.ActiveModule.VersionIdx.ToString();
                // The XPath matches the attribute on /device or on any element below it and takes
                // the first one found.
                string xmlModuleName = configXmlFile.SelectSingleNode("/device//@ModuleName").Value;
                // xmlAddrFl_IO holds the file's VersionIdx attribute.
                string xmlAddrFl_IO = configXmlFile.SelectSingleNode("/device//@VersionIdx").Value;
                #region Парсинг XML
                // Same module and version: the tree is walked with the loaded document right away,
                // with no node dialog and no session resume.
                if (currntModuleName.Equals(xmlModuleName) && currntVersion.Equals(xmlAddrFl_IO))
                {
                    tv_node_walk(tvConfig.SelectedNode, configXmlFile, ref logThingsFlag, ref resLog, false, false, true, false, null);
                }
                else if (currntModuleName.Equals(xmlModuleName) && !currntVersion.Equals(xmlAddrFl_IO))
                {
                    // Same module but a different version: the user decides; Yes walks the tree
                    // anyway, No returns, and any other answer falls through and does nothing.
                    DialogResult dr = VersionNotCorrect(currntModuleName, currntVersion, xmlModuleName, xmlAddrFl_IO);
                    if (dr == DialogResult.Yes)
                    {
                        tv_node_walk(tvConfig.SelectedNode, configXmlFile, ref logThingsFlag, ref resLog, false, false, true, false, null);
                    }
                    else if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    // The placeholders are filled by Replace, with {4} turned into a line break,
                    // so string.Format gets text that already holds the values.
                    MessageBox.Show(string.Format(cConst.CONFIG_MASTER_CHECK_XML.Replace("{0}", currntModuleName).Replace("{1}", currntVersion).Replace("{2}", xmlModuleName).Replace("{3}", xmlAddrFl_IO).Replace("{4}", Environment.NewLine), currntModuleName, currntVersion, xmlModuleName, xmlAddrFl_IO), 
                        cConst.CONFIG_MASTER_IMPORT_NOT_POSSIBLE);
                }
                #endregion
            }
        }

        /// <summary>
        /// Writes to the device from a chosen XML file for the nodes the user selects, once the
        /// file's module and version have been checked.
        /// </summary>
        private void btnWriteCfgToDevFromXML_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;
            
            cMain.ConfigManagerAbort = false;
            cMain.MasterWorkShowErrors = true;
            // MasterWork is set before the file is chosen; if no file is loaded the handler skips
            // to the reset at its end.
            cMain.MasterWork = true;

            XmlDocument configXmlFile = treeview_Node_Load_From_XML();
            if (configXmlFile != null)
            {
                List<string> resLog = new List<string>(); //сюда сохраняются результаты чтения параметров из устройства, чтобы потом вывести их на форму
                bool logThingsFlag = false;
                bool rSession = false;
                string currntModuleName = cGroup.ActiveModule.ModuleName.ToString();
                string currntVersion = cGroup.ActiveModule.VersionIdx.ToString();
                string xmlModuleName = configXmlFile.SelectSingleNode("/device//@ModuleName").Value;
                string xmlAddrFl_IO = configXmlFile.SelectSingleNode("/device//@VersionIdx").Value;


                // The loaded document is handed to the master form, unlike the device-only
                // commands, which pass null.
                fConfigurationMaster fcfgMaster = new fConfigurationMaster(tvConfig.SelectedNode, configXmlFile);//форма со списком узлов
                // Cancel returns after clearing MasterWork only, leaving MasterWorkShowErrors as
                // the form left it.
                if (fcfgMaster.ShowDialog() == DialogResult.Cancel) { cMain.MasterWork = false; return; }

                Dictionary<string, int> selectedNodes = fcfgMaster.SelectedNodes; //узлы, которые нужно сохранить
                rSession = fcfgMaster.ResumeLastSession; //признак необходимости возобновит прошлую сессию при начале новой
                cMain.MasterWorkShowErrors = fcfgMaster.ShowErrors;//необходимость промежуточного отображения ошибок
                logThingsFlag = !fcfgMaster.ShowErrors; //отображать ошибки, если нужно
                #region Парсинг XML
                if (currntModuleName.Equals(xmlModuleName) && currntVersion.Equals(xmlAddrFl_IO))
                {
                    // The document is the data source here; rSession and selectedNodes come from
                    // the form just closed.
                    tv_node_walk(tvConfig.SelectedNode, configXmlFile, ref logThingsFlag, ref resLog, rSession, true, true, false, selectedNodes);

                    // Only lines naming a selected node count as errors, as in the export
                    // handlers.
                    string[] errors = resLog.Where(line => selectedNodes.Keys.ToList().Contains(line.Split(',')[0].Substring(cConst.CONFIG_MASTER_NODE.Length).Trim())).Distinct().ToArray();
                    if (errors.Length > 0)
                    {
                        exportConfigResultsBox(resLog, selectedNodes.Keys.ToList()).ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(cConst.CONFIG_MASTER_IMPORT_DONE_MESSAGE);
                    }
                }
                else if (currntModuleName.Equals(xmlModuleName) && !currntVersion.Equals(xmlAddrFl_IO))
                {
                    DialogResult dr = VersionNotCorrect(currntModuleName, currntVersion, xmlModuleName, xmlAddrFl_IO);
                    if (dr == DialogResult.Yes)
                    {
                        // Same walk as the matching-version case above.
                        tv_node_walk(tvConfig.SelectedNode, configXmlFile, ref logThingsFlag, ref resLog, rSession, true, true, false, selectedNodes); //загрузка в устройство

                        // On this path any log line at all, not only node-tagged ones, brings up
                        // the results box.
                        if (resLog.Count > 0)
                        {
                            exportConfigResultsBox(resLog, selectedNodes.Keys.ToList()).ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(cConst.CONFIG_MASTER_IMPORT_DONE_MESSAGE);
                        }
                    }
                    else if (dr == DialogResult.No)
                    {
                        // Returning here skips the final reset, so MasterWork is cleared by hand;
                        // MasterWorkShowErrors keeps the value the form set.
                        cMain.MasterWork = false;
                        return;
                    }
                }
                else
                {
                    // The text is filled only by Replace here, and the module and version values
                    // of both sides go into the message.
                    MessageBox.Show(cConst.CONFIG_MASTER_CHECK_XML.Replace("{0}", currntModuleName).Replace("{1}", currntVersion).Replace("{2}", xmlModuleName).Replace("{3}", xmlAddrFl_IO), 
                        cConst.CONFIG_MASTER_IMPORT_NOT_POSSIBLE);
                }
                #endregion
            }
            
            cMain.MasterWorkShowErrors = true;
            cMain.MasterWork = false;
        }

        /// <summary>
        /// Reads the device configuration into the tree for the selected nodes without writing a
        /// file.
        /// </summary>
        private void btnReadCfgFromDev_Click(object sender, EventArgs e)
        {
            //если выбранный элемент не устройство, выходим
            if (tvConfig.SelectedNode.ImageIndex != 17) return;
            cMain.ConfigManagerAbort = false;

            bool logThingsFlag = false;
            List<string> resLog = new List<string>();
            bool rSession = false;
            cMain.MasterWork = true;
            cMain.MasterWorkShowErrors = true;

            fConfigurationMaster fcfgMaster = new fConfigurationMaster(tvConfig.SelectedNode, null);//форма со списком узлов
            if (fcfgMaster.ShowDialog() == DialogResult.Cancel) { cMain.MasterWork = false; return; }

            Dictionary<string, int> selectedNodes = fcfgMaster.SelectedNodes; //узлы, которые нужно сохранить
            rSession = fcfgMaster.ResumeLastSession; //признак необходимости возобновит прошлую сессию при начале новой
            cMain.MasterWorkShowErrors = fcfgMaster.ShowErrors;//необходимость промежуточного отображения ошибок
            logThingsFlag = !fcfgMaster.ShowErrors; //отображать ошибки, если нужно

            // An empty file name with the first bool false makes this a read with no XML output,
            // compared with btnReadCfgFromDevToXML_Click.
            treeview_Node_Walk(tvConfig.SelectedNode, ref logThingsFlag, ref resLog, rSession, "", false, false, true, selectedNodes);

            // Success is reported when no log line names a selected node, even if other lines
            // exist.
            string[] errors = resLog.Where(line => selectedNodes.Keys.ToList().Contains(line.Split(',')[0].Substring(cConst.CONFIG_MASTER_NODE.Length).Trim())).Distinct().ToArray();
            if (errors.Length > 0)
            {
                exportConfigResultsBox(resLog, selectedNodes.Keys.ToList()).ShowDialog();
            }
            else
            {
                MessageBox.Show(cConst.CONFIG_MASTER_EXPORT_DONE_MESSAGE);
            }
            cMain.MasterWorkShowErrors = true;
            cMain.MasterWork = false;
        }

        #endregion

        /// <summary>
        /// Метод получение пути к папке по умолчанию
        /// </summary>
        /// <returns>Путь к папке по умолчанию</returns>
        public static string InitDirectory(Environment.SpecialFolder folderDef = Environment.SpecialFolder.Personal)
        {
            // For the default Personal folder this gives the user's documents folder; an
            // "AdminTools" subfolder is then added.
            string initialDirectory = Environment.GetFolderPath(folderDef);
            initialDirectory = Path.Combine(initialDirectory, "AdminTools");
            // If the subfolder can't be created, the bare special folder is returned so the file
            // dialogs still have a place to start.
            try //если каталога не существует, то создадим его
            {
                if (!Directory.Exists(initialDirectory)) Directory.CreateDirectory(initialDirectory);
            }
            catch (Exception aEx)
            {
                initialDirectory = Environment.GetFolderPath(folderDef);
            }
            return initialDirectory;
        }
        /// <summary>
        /// The tree whose configuration folder the master works on: the bookmark tree, or in device
        /// mode, where the main tree holds the version's pages, the main tree.
        /// </summary>
        private TreeView tvConfig
        {
            // Chosen on each access, so a change of exchange mode takes effect at once for all
            // handlers.
            get { return cGroup.ExchangeMode == cConst.DEVICE_EXCHANGE_MODE ? tvMain : tvFunction; }
        }

        /// <summary>
        /// Assigns or clears the six master commands' shortcuts together; Ctrl+Alt combinations go
        /// to the commands that use an XML file, and Alt alone to the device-only read and write.
        /// </summary>
        private void TurnShortcutsForConfigMaster(bool state)
        {
            if (state)
            {
                btnReadCfgFromDevToXML.ShortcutKeys = ((Keys)((Keys.Control | Keys.Alt | Keys.R)));
                btnWriteCfgToDevFromXML.ShortcutKeys = ((Keys)((Keys.Control | Keys.Alt | Keys.W)));
                btnReadCfgFromDev.ShortcutKeys = ((Keys)((Keys.Alt | Keys.R)));
                btnWriteCfgToDev.ShortcutKeys = ((Keys)((Keys.Alt | Keys.W)));
                btnOpenCfgFromXML.ShortcutKeys = ((Keys)((Keys.Control | Keys.Alt | Keys.O)));
                btnWriteCfgToXML.ShortcutKeys = ((Keys)((Keys.Control | Keys.Alt | Keys.S)));
            }
            else
            {
                // Keys.None removes the shortcut while leaving the menu item in place.
                btnReadCfgFromDevToXML.ShortcutKeys = ((Keys)((Keys.None)));
                btnWriteCfgToDevFromXML.ShortcutKeys = ((Keys)((Keys.None)));
                btnReadCfgFromDev.ShortcutKeys = ((Keys)((Keys.None)));
                btnWriteCfgToDev.ShortcutKeys = ((Keys)((Keys.None)));
                btnOpenCfgFromXML.ShortcutKeys = ((Keys)((Keys.None)));
                btnWriteCfgToXML.ShortcutKeys = ((Keys)((Keys.None)));
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of the text with DES in a CryptoStream over a memory stream and
        /// returns them as Base64; used for the UserPass attribute in the exported device header.
        /// </summary>
        public static string Encrypt(string str)
        {
            MemoryStream strm = null;
            try
            {
                // DES requires an 8-byte key and IV; the key text must stay 8 UTF-8 bytes long and
                // match the one in Decrypt exactly, or files written earlier won't decrypt.
                byte[] key = new byte[0]; // длина ключа...
                byte[] iv = { 0, 0, 0, 0, 0, 0, 0, 0 }; // длина должна быть равна 8 байтам
                string newKey = "KEY_HERE"; // длина ключа - 8 байтов
                key = Encoding.UTF8.GetBytes(newKey);
                byte[] array = Encoding.UTF8.GetBytes(str);
                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                strm = new MemoryStream();
                ICryptoTransform icrypto = dcsp.CreateEncryptor(key, iv);
                CryptoStream cryptostrm = new CryptoStream(strm, icrypto, CryptoStreamMode.Write);
                cryptostrm.Write(array, 0, array.Length);
                // FlushFinalBlock pads and writes the last block; without it the tail of the text
                // would be missing from the output.
                cryptostrm.FlushFinalBlock();
            }
            catch (Exception e)
            {

            }
            // Any exception is swallowed: if it came before the stream was made, the result is "";
            // if after, whatever bytes reached the stream are encoded.
            if (strm == null) return "";
            return Convert.ToBase64String(strm.ToArray());
        }

        /// <summary>
        /// Inverse of Encrypt with the same key and IV: Base64 text in, UTF-8 text out.
        /// </summary>
        public static string Decrypt(string str)
        {
            MemoryStream mstrm = null;
            try
            {
                byte[] key = new byte[0]; // длина ключа...
                byte[] initVect = { 0, 0, 0, 0, 0, 0, 0, 0 }; // длина этого массива 8 байтов
                string newKey = "KEY_HERE"; // длина ключа 8 байтов
                key = Encoding.UTF8.GetBytes(newKey);
                byte[] sarray = new byte[str.Length];
                // A null or non-Base64 argument throws here, before the stream exists, so the
                // method returns "".
                sarray = Convert.FromBase64String(str);
                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                mstrm = new MemoryStream();
                ICryptoTransform icrypto = dcsp.CreateDecryptor(key, initVect);
                CryptoStream scrpstrm = new CryptoStream(mstrm, icrypto, CryptoStreamMode.Write);
                scrpstrm.Write(sarray, 0, sarray.Length);
                // A wrong key or broken padding throws here; the catch then lets the method return
                // the UTF-8 text of whatever bytes reached the stream.
                scrpstrm.FlushFinalBlock();
            }
            catch (Exception e)
            {

            }
            if (mstrm == null) return "";
            return Encoding.UTF8.GetString(mstrm.ToArray());
        }

        /// <summary>
        /// Exports the devices of the object selected in the network tree to Excel; errors go to
        /// the shared exception handler.
        /// </summary>
        private void itemSaveObjectDevicesToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                int idxObject = GetObjectSelectedIndex();
                // A node without a usable index tag is ignored.
                if (idxObject < 0) return;
                ObjectDevicesExportImport odei = new ObjectDevicesExportImport();
                odei.SaveToExcel(idxObject);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Imports devices for the selected object from Excel, guarded the same way as the export.
        /// </summary>
        private void itemLoadObjectDevicesFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                int idxObject = GetObjectSelectedIndex();
                if (idxObject < 0) return;
                ObjectDevicesExportImport odei = new ObjectDevicesExportImport();
                odei.LoadFromExcel(idxObject);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Reads the object index from the selected network-tree node's tag: -1 for a null or empty
        /// tag.
        /// </summary>
        private int GetObjectSelectedIndex()
        {
            if (tvMain.SelectedNode.Tag == null) return -1;
            string tagText = tvMain.SelectedNode.Tag.ToString();
            if (tagText == "") return -1;
            int ret = -1;
            // TryParse sets ret to 0 when the text isn't an integer, so a tag such as "abc"
            // returns 0, not -1.
            Int32.TryParse(tagText, out ret);
            return ret;
        }

        /// <summary>
        /// Rebuilds the whole network tree, then marks the active device again; the marking must
        /// follow, since refilling replaces the nodes.
        /// </summary>
        public void ReDrawTreeNetDevices()
        {
            cGroup.FillNetworkTree(tvMain, -1, -1);
            DrawSelectedDevice(tvMain);
        }

        public void SetBookmarkTreeRootNodeCaption()
        {
            // The bookmark tree's root shows text built by the setting layer from the active
            // module, version and device caption.
            tvFunction.Nodes[0].Text = cSetting.GetRootNodeCaption(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx, 
                cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Caption);
        }

        private void TsB_NetTreeFind_Click(object sender, EventArgs e)
        {
            try
            {
                ExecuteNetTreeFind();
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Case-insensitive search that starts after the selected node and wraps once to the top of
        /// the tree.
        /// </summary>
        private void ExecuteNetTreeFind()
        {
            if (TsTb_NetTreeFind.Text == "") return;
            string findText = TsTb_NetTreeFind.Text.ToLower();
            bool executeSearchFl = false;
            // With nothing selected the search covers the whole tree from the first node.
            if (tvMain.SelectedNode == null) executeSearchFl = true;
            // Second pass: the flag is already true from the first pass, so the search restarts at
            // the top. With nodes A, B (selected), C and a match only in A, pass one finds nothing
            // after B and pass two selects A. If the root node is selected, pass one already
            // covered every node after it.
            if (NetTreeFind(findText, tvMain.Nodes, ref executeSearchFl) == false) if (tvMain.SelectedNode != tvMain.Nodes[0])
                    NetTreeFind(findText, tvMain.Nodes, ref executeSearchFl);
        }

        /// <summary>
        /// Depth-first in display order: a node is tested before its children, and the first match
        /// is selected.
        /// </summary>
        private bool NetTreeFind(string findText, TreeNodeCollection nodes, ref bool executeSearchFl)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (executeSearchFl == false)
                {
                    // Nodes up to and including the selected one are passed over; only then does
                    // matching start, so the selected node itself is never matched again.
                    if (tvMain.SelectedNode == nodes[i]) executeSearchFl = true;
                }
                else if (nodes[i].Text.ToLower().IndexOf(findText) >= 0)
                {
                    tvMain.SelectedNode = nodes[i];
                    return true;
                }
                // Children are searched even for a node just skipped, so the children of the
                // selected node come first in the search.
                if (nodes[i].Nodes != null && nodes[i].Nodes.Count > 0 && NetTreeFind(findText, nodes[i].Nodes, ref executeSearchFl)) return true;
            }
            return false;
        }

        private void TsTb_NetTreeFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is Enter; other keys are left to the text box.
                if (e.KeyChar == Convert.ToChar(13))
                {
                    ExecuteNetTreeFind();
                    // Focus goes back to the box so pressing Enter again continues from the node
                    // just found.
                    TsTb_NetTreeFind.Focus();
                }
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        private void fMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F5 repeats the search with the text already in the box.
                if (e.KeyCode == Keys.F5) ExecuteNetTreeFind();
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Returns the selected bookmark node's path built with the tree's separator, or "" when
        /// nothing is selected.
        /// </summary>
        public string GetBorkmarkTreePath()
        {
            if (tvFunction.SelectedNode == null) return "";
            return tvFunction.SelectedNode.FullPath;
        }

        private void ShowTvFunctionsNodeContextMenu(Point aPoint, TreeNode node)
        {
            if (node == null) return;
            // The menu appears only for nodes whose Excel export type isn't N.
            if (ExcelOp.IsNodeAllowExportExcel(node) == ExcelOp.TreeNodeTypes.N) return;
            ContextMenuTvNode.Show(aPoint);
        }

        private void miExcelExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the bookmark tree's current node to Excel.
                ExcelOp.ExportExcelBookmarkNode(tvFunction);
            }
            catch (Exception ex)
            {
                Common.ExceptionCommonProc(ex);
            }
        }

        /// <summary>
        /// Takes the progress control by reference so the caller's variable is set to null and
        /// later calls do nothing.
        /// </summary>
        public static void LoadProgressDispose(ref ucLoadProgress cLoadProgress)
        {
            if (cLoadProgress == null) return;
            // Re-enables every control of cMain.ParentControl before the progress control is
            // disposed.
            for (int i = 0; i < cMain.ParentControl.Controls.Count; i++)
            {
                cMain.ParentControl.Controls[i].Enabled = true;
            }
            cLoadProgress.Dispose();
            cLoadProgress = null;
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
