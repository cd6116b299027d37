/*
 * Keeps per-device Excel import settings in an XML file beside the executable, keyed by an MD5
 * hash of the device's identifying values. The constructor builds the path, creates the folder,
 * and either loads the file or creates an empty one with a root element. That in-memory document
 * is shared by both public methods. SaveSettings hashes the device values, then rewrites the
 * matching entry or appends a new one, and saves the whole file. GetSettings hashes the same
 * values, finds the entry, and copies its window settings and column rows into the caller's
 * outputs.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Text;

namespace AdminTools
{
    public class CofigImportExcellSettingsStrorage
    {
        /// <summary>
        /// One column mapping from the import window, stored as one "row" element. Each field is
        /// written as an attribute of the same name and read back by that name in GetSettings.
        /// </summary>
        public struct Row
        {
            public bool Check;
            public string Name;
            public int fileColumnNum;
            public int GroupID;
            public int ColumnID;
        }
        /// <summary>
        /// Full path of the settings file, set once in the constructor and used for every load and
        /// save.
        /// </summary>
        private string m_FileName;
        private const string FILE_PATH = @"SETTING\INTERFACE\ImportExcellSettings.xml";
        private const string ROOT_ELEMENT = "ImportExcellSettings";

        /// <summary>
        /// In-memory copy of the settings file, loaded once when the object is built. GetSettings
        /// reads only this copy, so changes made to the file on disk after construction are not
        /// seen. SaveSettings edits this copy and then overwrites the file with it.
        /// </summary>
        private XmlDocument m_XMLdocument;

        //***********************************************************************
        public CofigImportExcellSettingsStrorage()
        {
            m_XMLdocument = new XmlDocument();
            // The path is relative to the executable's folder. The SETTING\INTERFACE directory is
            // made here: before the program's first exit it does not exist yet.
            m_FileName = System.Windows.Forms.Application.StartupPath + @"\" + FILE_PATH;
            Directory.CreateDirectory(m_FileName.Substring(0, m_FileName.LastIndexOf('\\')));
            // This has to run after the path is set and the folder exists, because creating a new
            // file saves straight to m_FileName.
            m_CheckFile();
        }

        #region Функции для работы с конфигурационным файлом

        /// <summary>
        /// Проверка и создание конфигурационного файла
        /// - если файл найден, то производится попытка загрузить его
        /// - если же файл не найден, то он создается с начальной настройкой
        /// </summary>
        private void m_CheckFile()
        {
            // Any failure here, such as malformed XML in an existing file, is only shown in a
            // message box and then swallowed. The document can be left without a root element, and
            // SaveSettings and GetSettings both go through DocumentElement.
            try
            {
                if (!File.Exists(m_FileName))
                {
                    XmlDeclaration xmlDeclaration = m_XMLdocument.CreateXmlDeclaration("1.0", "utf-8", null);
                    m_XMLdocument.AppendChild(xmlDeclaration);
                    m_XMLdocument.AppendChild(m_XMLdocument.CreateComment("TODO: Add description of tags"));
                    // This becomes the document root. Every device entry is added under it as an
                    // ImportExcellSettings element.
                    m_XMLdocument.AppendChild(m_XMLdocument.CreateElement("ListOfImportExcellSettings"));
                    m_XMLdocument.Save(m_FileName);
                }
                else
                {
                    m_XMLdocument.Load(m_FileName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, cConst.ERROR_CAPTION, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        #region Методы работы с файлом конфигурации
        /// <summary>
        /// Adds or replaces one device's entry and saves the whole file on each call. No exception
        /// is caught here, so load or save errors reach the caller. versionDesc and the window
        /// values are stored but are not part of the key. Calls that differ only in versionDesc
        /// therefore overwrite the same entry.
        /// </summary>
        public void SaveSettings(UInt32 netAddress, UInt32 address, string identifier, string moduleDesc, string versionDesc, int configPageID, string fileName, int pageNum, int fileStartStr, int tableStartStr, int maxStringsCount, List<Row> rowsList)
        {
            string hashMD5;
            using (MD5 md5 = MD5.Create())
            {
                // The key text joins netAddress, address and configPageID, each formatted with the
                // custom pattern "0X8". In that pattern "X" and "8" are literal characters, so 5,
                // 3 and 2 give "5X83X82X8". identifier and moduleDesc are then appended.
                // GetSettings builds the key the same way, so any change here must be made in both
                // places or stored entries will no longer be found.
                byte[] inpBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToString(netAddress.ToString("0X8") + address.ToString("0X8") + configPageID.ToString("0X8") + (identifier == string.Empty ? "" : identifier) + moduleDesc)));
                StringBuilder sBuilder = new StringBuilder();
                for (int i = 0; i < inpBytes.Length; i++)
                {
                    // Each hash byte becomes two lowercase hex digits, giving a 32-character key.
                    // Because the key contains only hex digits, it can be placed inside the quoted
                    // XPath literal below without escaping.
                    sBuilder.Append(inpBytes[i].ToString("x2"));
                }
                hashMD5 = sBuilder.ToString();
            }

            // Matches an ImportExcellSettings child of the root whose DeviceHashKey child text
            // equals the key. SelectSingleNode returns only the first match.
            string xPathQuery = @"ImportExcellSettings[DeviceHashKey = """ + hashMD5 + @"""]";
            XmlNode xSettings = m_XMLdocument.DocumentElement.SelectSingleNode(xPathQuery);

            XmlAttribute attribute = null;
            if (xSettings != null)
            {
                // RemoveAll clears the existing entry's children and attributes. The entry is then
                // rebuilt in place, keeping its position in the file. This branch and the
                // new-entry branch below build the same structure, so the two must be changed
                // together.
                xSettings.RemoveAll();

                XmlElement xEl = m_XMLdocument.CreateElement("DeviceHashKey");
                xEl.InnerText = hashMD5;
                xSettings.AppendChild(xEl);

                // DeviceKey records the values the hash came from. GetSettings never reads it
                // back; lookup relies only on DeviceHashKey.
                xEl = m_XMLdocument.CreateElement("DeviceKey");
                XmlElement xLabel = m_XMLdocument.CreateElement("ModuleDesc");
                xLabel.InnerText = moduleDesc;
                xEl.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("VersionDesc");
                xLabel.InnerText = versionDesc;
                xEl.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("Address");
                xLabel.InnerText = address.ToString();
                xEl.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("Identifier");
                xLabel.InnerText = identifier;
                xEl.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("PageID");
                xLabel.InnerText = configPageID.ToString();
                xEl.AppendChild(xLabel);
                xSettings.AppendChild(xEl);

                XmlNode xWindowSettings = m_XMLdocument.CreateElement("WindowSettings");
                xLabel = m_XMLdocument.CreateElement("FileName");
                xLabel.InnerText = fileName.ToString();
                xWindowSettings.AppendChild(xLabel);
                // Inside WindowSettings, "PageID" holds pageNum, not configPageID. GetSettings
                // reads this one into pageNum.
                xLabel = m_XMLdocument.CreateElement("PageID");
                xLabel.InnerText = pageNum.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("FileStartStr");
                xLabel.InnerText = fileStartStr.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("TableStartStr");
                xLabel.InnerText = tableStartStr.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("MaxStringsCount");
                xLabel.InnerText = maxStringsCount.ToString();
                xWindowSettings.AppendChild(xLabel);


                XmlNode xrows = m_XMLdocument.CreateElement("rows");
                XmlNode xrow = null;
                // An empty rowsList still writes an empty "rows" element, which reads back as no
                // rows.
                for (int i = 0; i < rowsList.Count; i++)
                {
                    xrow = m_XMLdocument.CreateElement("row");
                    attribute = m_XMLdocument.CreateAttribute("ColumnID");
                    attribute.Value = rowsList[i].ColumnID.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("GroupID");
                    attribute.Value = rowsList[i].GroupID.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("Check");
                    // bool.ToString writes "True" or "False", and Convert.ToBoolean in GetSettings
                    // parses either form back.
                    attribute.Value = rowsList[i].Check.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("Name");
                    attribute.Value = rowsList[i].Name;
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("fileColumnNum");
                    attribute.Value = rowsList[i].fileColumnNum.ToString();
                    xrow.Attributes.Append(attribute);
                    xrows.AppendChild(xrow);
                }
                xWindowSettings.AppendChild(xrows);
                xSettings.AppendChild(xWindowSettings);
            }
            else
            {
                // ROOT_ELEMENT is the per-device entry name that the XPath query looks for, not
                // the document root.
                XmlNode newSettings = m_XMLdocument.CreateElement(ROOT_ELEMENT);

                XmlElement xEl = m_XMLdocument.CreateElement("DeviceHashKey");
                xEl.InnerText = hashMD5;
                newSettings.AppendChild(xEl);

                XmlNode xDeviceKey = m_XMLdocument.CreateElement("DeviceKey");
                XmlElement xLabel = m_XMLdocument.CreateElement("ModuleDesc");
                xLabel.InnerText = moduleDesc;
                xDeviceKey.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("VersionDesc");
                xLabel.InnerText = versionDesc;
                xDeviceKey.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("Address");
                xLabel.InnerText = address.ToString();
                xDeviceKey.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("Identifier");
                xLabel.InnerText = identifier;
                xDeviceKey.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("PageID");
                xLabel.InnerText = configPageID.ToString();
                xDeviceKey.AppendChild(xLabel);
                newSettings.AppendChild(xDeviceKey);

                XmlNode xWindowSettings = m_XMLdocument.CreateElement("WindowSettings");
                xLabel = m_XMLdocument.CreateElement("FileName");
                xLabel.InnerText = fileName.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("PageID");
                xLabel.InnerText = pageNum.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("FileStartStr");
                xLabel.InnerText = fileStartStr.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("TableStartStr");
                xLabel.InnerText = tableStartStr.ToString();
                xWindowSettings.AppendChild(xLabel);
                xLabel = m_XMLdocument.CreateElement("MaxStringsCount");
                xLabel.InnerText = maxStringsCount.ToString();
                xWindowSettings.AppendChild(xLabel);


                XmlNode xrows = m_XMLdocument.CreateElement("rows");
                XmlNode xrow = null;
                for (int i = 0; i < rowsList.Count; i++)
                {
                    xrow = m_XMLdocument.CreateElement("row");
                    attribute = m_XMLdocument.CreateAttribute("ColumnID");
                    attribute.Value = rowsList[i].ColumnID.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("GroupID");
                    attribute.Value = rowsList[i].GroupID.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("Check");
                    attribute.Value = rowsList[i].Check.ToString();
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("Name");
                    attribute.Value = rowsList[i].Name;
                    xrow.Attributes.Append(attribute);
                    attribute = m_XMLdocument.CreateAttribute("fileColumnNum");
                    attribute.Value = rowsList[i].fileColumnNum.ToString();
                    xrow.Attributes.Append(attribute);
                    xrows.AppendChild(xrow);
                }
                xWindowSettings.AppendChild(xrows);
                newSettings.AppendChild(xWindowSettings);

                // New entries go at the end of the root, so the file lists devices in the order
                // they were first saved.
                m_XMLdocument.DocumentElement.AppendChild(newSettings);
            }
            m_XMLdocument.Save(m_FileName);
        }

        /// <summary>
        /// Returns true only when a matching entry with a WindowSettings element is found and read
        /// without error. The out values keep their defaults of "" and 1 when a tag is missing.
        /// Rows are appended to rowsList without clearing it first, so the caller must pass a list
        /// and should pass an empty one.
        /// </summary>
        public bool GetSettings(UInt32 netAddress, UInt32 address, string identifier, string moduleDesc, string versionDesc, int configPageID, out string fileName, out int pageNum, out int fileStartStr, out int tableStartStr, out int maxStringsCount, List<Row> rowsList)
        {
            fileName = "";
            pageNum = 1;
            fileStartStr = 1;
            tableStartStr = 1;
            maxStringsCount = 1;

            try
            {
                string hashMD5;
                using (MD5 md5 = MD5.Create())
                {
                    byte[] inpBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToString(netAddress.ToString("0X8") + address.ToString("0X8") + configPageID.ToString("0X8") + (identifier == string.Empty ? "" : identifier) + moduleDesc)));
                    StringBuilder sBuilder = new StringBuilder();
                    for (int i = 0; i < inpBytes.Length; i++)
                    {
                        sBuilder.Append(inpBytes[i].ToString("x2"));
                    }
                    hashMD5 = sBuilder.ToString();
                }

                string xPathQuery = @"ImportExcellSettings[DeviceHashKey = """ + hashMD5 + @"""]";
                XmlNode xSettings = m_XMLdocument.DocumentElement.SelectSingleNode(xPathQuery);

                // With no stored entry for this device, the caller gets false and the defaults set
                // above.
                if (xSettings == null) return false;

                for (int i = 0; i < xSettings.ChildNodes.Count; i++)
                {
                    // Only the first WindowSettings child is read, because the method returns
                    // right after processing it. Other children, DeviceKey included, are skipped.
                    if (xSettings.ChildNodes.Item(i).Name == "WindowSettings")
                    {
                        for (int i1 = 0; i1 < xSettings.ChildNodes.Item(i).ChildNodes.Count; i1++)
                        {
                            // Tags are matched by name rather than position, so their order in the
                            // file does not matter. Unknown tags are ignored.
                            switch (xSettings.ChildNodes.Item(i).ChildNodes[i1].Name)
                            {
                                case "FileName":
                                    fileName = xSettings.ChildNodes.Item(i).ChildNodes[i1].InnerText;
                                    break;
                                case "PageID":
                                    pageNum = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].InnerText);
                                    break;
                                case "FileStartStr":
                                    fileStartStr = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].InnerText);
                                    break;
                                case "TableStartStr":
                                    tableStartStr = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].InnerText);
                                    break;
                                case "MaxStringsCount":
                                    maxStringsCount = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].InnerText);
                                    break;
                                case "rows":
                                    for (int i2 = 0; i2 < xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Count; i2++)
                                    {
                                        Row row = new Row();
                                        // A missing attribute makes the indexer return null and
                                        // the Value access throw. Non-numeric text makes Convert
                                        // throw. Either way the catch below returns false, but the
                                        // outputs and rowsList keep whatever was filled before the
                                        // failure.
                                        row.Check = Convert.ToBoolean(xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Item(i2).Attributes["Check"].Value);
                                        row.Name = xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Item(i2).Attributes["Name"].Value;
                                        row.fileColumnNum = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Item(i2).Attributes["fileColumnNum"].Value);
                                        row.ColumnID = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Item(i2).Attributes["ColumnID"].Value);
                                        row.GroupID = Convert.ToInt32(xSettings.ChildNodes.Item(i).ChildNodes[i1].ChildNodes.Item(i2).Attributes["GroupID"].Value);
                                        rowsList.Add(row);
                                    }
                                    break;
                                default: break;
                            }
                        }
                        // Returning here, inside the loop, ends the search at the first
                        // WindowSettings element.
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
            // Reached when the entry exists but has no WindowSettings child.
            return false;
        }
        #endregion
    }
}
