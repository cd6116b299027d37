/*
 * Exports the devices of one network object to an Excel file the user picks in a save dialog, and
 * opens a dialog for loading from Excel. SaveToExcel runs the export and then closes and releases
 * the Excel objects it left in the instance fields. The export first builds a DataTable of device
 * data. Reading each device's comm channel settings may switch the active comm channel, so the
 * original channel is restored afterwards. The table is then written with ClosedXML for .xlsx or
 * through Excel automation for .xls, depending on the file's extension.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace AdminTools
{
    public partial class ObjectDevicesExportImport
    {
        public enum ColumnPos { Id=1 }
        public enum ExtType : byte { Xlsx=0, Xls=1, N=2 }

        /// <summary>
        /// Column headers in the order SaveToExcelXml_ fills each row: ID, name, type, version,
        /// address, identifier, serial, comm channel caption, comm channel settings. Adding or
        /// moving an entry also needs the matching write in that method.
        /// </summary>
        public static string[] ExportColumnDesc = new string[] { "ID",
                                                                 cConst.NAME_CAP,
                                                                 cConst.TYPE_CAP,
                                                                 cConst.VERSION_CAP,
                                                                 cConst.ADDRESS_CAP,
                                                                 cConst.IDENTIFIER_CAP,
                                                                 cConst.NETWORK_DEVICE_SERIAL_CAP,
                                                                 cConst.COMM_CHANNEL_TYPE,
                                                                 cConst.COMM_CHANNEL_OPTIONS };

        /// <summary>
        /// The array index of each entry is cast to ExtType, so the order must match the enum.
        /// "xlsx" must come before "xls" because CheckFileExtension matches with Contains, and
        /// "xlsx" contains "xls".
        /// </summary>
        public static string[] SupportedExtensions = new string[] { "xlsx", "xls" };

        /// <summary>
        /// When false, SaveToExcel leaves the Excel objects open and unreleased after the export.
        /// </summary>
        public bool SaveFl = true;

        object MisValue = System.Reflection.Missing.Value;

        XLWorkbook WorkBookXl;
        IXLWorksheet WorkSheetXl;
        string ExcelFilePath = "";

        Excel.Application ExcelApp;
        Excel.Workbook WorkBook;
        Excel.Worksheet WorkSheet;
        
        /// <summary>
        /// Starts an Excel instance with one new workbook and keeps its first sheet (Excel
        /// collections are one-based) for the .xls export path.
        /// </summary>
        void InitApplication()
        {
            ExcelApp = new Excel.Application();
            WorkBook = ExcelApp.Workbooks.Add(MisValue);
            WorkSheet = (Excel.Worksheet)WorkBook.Worksheets.get_Item(1);
        }

        public void LoadFromExcel(int objectIndex)
        {
            ObjectsTreeImport frm = new ObjectsTreeImport(objectIndex);
            frm.ShowDialog();
        }

        /// <summary>
        /// The finally block releases the Excel objects and restores the cursor even when the
        /// export throws.
        /// </summary>
        public void SaveToExcel(int objectIndex)
        {
            try
            {
                SaveToExcelXml_(objectIndex);
            }
            finally
            {
                if (SaveFl)
                {
                    CloseAndReleaseExcelObjects();
                }

                Cursor.Current = Cursors.Default;
            }
        }

        public void SaveToExcelXml_(int objectIndex)
        {
            // This method expects the dc Network to exist.

            Cursor.Current = Cursors.WaitCursor;

            // Each device gets one table row at the same index, so dt.Rows[dgi] below always
            // addresses the row just added.
            cGroup.DEVICE[] devGroup = cGroup.Network.Objects[objectIndex].Devices;

            DataTable dt = new DataTable();

            for (int i=0; i < ExportColumnDesc.Length; i++)
            {
                DtTable.AddColumnToTable(dt, "System.String", "col" + i.ToString(), ExportColumnDesc[i], false, false, false, false, false);
            }

            // Saves the active comm channel before the loop, because GetComChanData switches
            // channels while reading each device's settings.
            Int32 commChanID = cGroup.ActiveModule.CommChanID;
            for (int dgi = 0; dgi < devGroup.Length; dgi++)
            {
                dt.Rows.Add();
                Int32 dllIndex = cGroup.GetDeviceModuleIdx(objectIndex, dgi);
                // A device with no matching module keeps an empty row, which keeps the numbering
                // aligned. Its cells are DBNull and become empty strings in the .xls path.
                if (dllIndex != -1)
                {
                    Int32 iCol = 0;
                    dt.Rows[dgi][iCol++] = (dgi + 1).ToString();
                    dt.Rows[dgi][iCol++] = devGroup[dgi].Caption;
                    dt.Rows[dgi][iCol++] = cSetting.DeviceDllList[dllIndex].DevCaption;
                    dt.Rows[dgi][iCol++] = GetDeviceTypeVerCaption(dllIndex, devGroup[dgi].VersionDesc);
                    dt.Rows[dgi][iCol++] = devGroup[dgi].Address;
                    dt.Rows[dgi][iCol++] = devGroup[dgi].Identifier;
                    dt.Rows[dgi][iCol++] = devGroup[dgi].SerialNumber;

                    string commChanCaption = "";
                    string commChanSett = "";

                    // When the channel lookup fails, the last two columns stay empty for that
                    // device.
                    if (GetDeviceComChanData(dllIndex, devGroup[dgi].CommChanID, ref commChanCaption, ref commChanSett))
                    {
                        // Comm channel might not defined for the device
                        dt.Rows[dgi][iCol++] = commChanCaption;
                        dt.Rows[dgi][iCol++] = commChanSett;
                    }
                }
            }

            // Switches back to the channel saved before the loop. If that switch fails, no channel
            // is marked active (-1). Nothing is restored when no channel was active at the start.
            if (commChanID >= 0 && commChanID != cGroup.ActiveModule.CommChanID)
            {
                // Restore communication device 
                if (cMain.ChangeActiveCommChan(commChanID, cGroup.ActiveModule.CommChanID).Code == 0)
                {
                    cGroup.ActiveModule.CommChanID = commChanID;
                }
                else
                {
                    cGroup.ActiveModule.CommChanID = -1;
                }
            }

            Cursor.Current = Cursors.Default;

            string fExp = GetDbFilePath();
            // An empty path means the dialog was cancelled, so nothing is written.
            if (fExp == "")
            {
                return;
            }
            
            if (ExcelOp.IsFileInUse(fExp))
            {
                Common.ShowErr(cConst.CANT_OPEN_SELECTED_EXCEL_FILE);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // For example, "list.xlsx" yields Xlsx and "list.xls" yields Xls. Any other extension
            // is reported as an error by CheckFileExtension.
            ExtType selExtType = CheckSelectedFile(fExp);
            if (selExtType == ExtType.Xlsx)
            {
                WorkBookXl = new XLWorkbook();
                WorkSheetXl = WorkBookXl.Worksheets.Add(dt, cConst.DEVICES_LIST);
                WorkBookXl.SaveAs(fExp);
            }
            else if (selExtType == ExtType.Xls)
            {
                InitApplication();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Data starts on sheet row 2. The loop writes no header row, and DataTable
                    // indexes are zero-based while sheet cells are one-based.
                    int rowIteration = i + 2;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        WorkSheet.Cells[rowIteration, j + 1] = dt.Rows[i][j].ToString();
                    }
                }

                for (int i = 1; i <= ExportColumnDesc.Length; i++)
                {
                    ExcelApp.Columns[i, Type.Missing].AutoFit();
                    ExcelApp.Columns[i, Type.Missing].NumberFormat = 0;
                }

                // Widens the ID column by four units after AutoFit.
                ExcelApp.Columns[(Int32)ColumnPos.Id, Type.Missing].ColumnWidth += 4;

                // Saves in the older .xls workbook format with exclusive access.
                WorkBook.SaveAs(fExp, Excel.XlFileFormat.xlWorkbookNormal, MisValue, MisValue, MisValue, MisValue, Excel.XlSaveAsAccessMode.xlExclusive, MisValue, MisValue, MisValue, MisValue, MisValue);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// moduleIndex is not passed on; the result depends only on comChanId.
        /// </summary>
        bool GetDeviceComChanData(int moduleIndex, int comChanId, ref string caption, ref string sett)
        {
            int dllIndex = -1; int commChanDirectoryIndex = -1;

            if (GetComChanData(comChanId, ref caption, ref sett, ref dllIndex, ref commChanDirectoryIndex))
            {
                return true;
            }

            return false;
        }

        public static string GetDeviceTypeVerCaption(int moduleIndex, string versionDesc)
        {
            for (int i = 0; i < cSetting.DeviceDllList[moduleIndex].Device.Length; i++)
            {
                if (versionDesc == cSetting.DeviceDllList[moduleIndex].Device[i].Desc)
                {
                    return cSetting.DeviceDllList[moduleIndex].Device[i].Caption;
                }
            }

            return "";
        }

        /// <summary>
        /// Returns false when the channel id is negative, not found in the network's channel list,
        /// or not linked to a communication DLL. Otherwise it sets caption and returns true. To
        /// read the settings, it makes the channel active, which changes
        /// cGroup.ActiveModule.CommChanID for the caller. If that switch fails, sett stays "" but
        /// true is still returned.
        /// </summary>
        public static bool GetComChanData(int comChanId, ref string caption, ref string sett, ref int dllIndex, ref int commChanDirectoryIndex)
        {
            if (comChanId < 0)
            {
                // comChanId = -1 (communication channel wasn't defined for the device)
                return false;
            }

            commChanDirectoryIndex = cGroup.GetModuleIndexByID(cGroup.Network.CommChan, comChanId);
            if (commChanDirectoryIndex < 0)
            {
                return false;
            }

            dllIndex = ucNetwork.GetComChan_CommDllListIndex(commChanDirectoryIndex);
            if (dllIndex < 0)
            {
                return false;
            }

            // Get the communication dll caption
            caption = cSetting.CommDllList[dllIndex].DllCaption;

            // Get the communication dll settings
            sett = "";
            if (cGroup.ActiveModule.CommChanID != comChanId)
            {
                if (cMain.ChangeActiveCommChan(comChanId, cGroup.ActiveModule.CommChanID).Code == 0)
                {
                    cGroup.ActiveModule.CommChanID = comChanId;
                }
                else
                {
                    cGroup.ActiveModule.CommChanID = -1;
                }
            }

            if (cGroup.ActiveModule.CommChanID != -1)
            {
                sett = cSetting.GetCommChanSettings(0);
            }

            return true;
        }

        /// <summary>
        /// Writes each byte in decimal between '|' separators. For example, {1, 20} becomes
        /// "|1|20|".
        /// </summary>
        string GetSettingStringFromByteArray(byte[] sett)
        {
            string val = "|";
            for (int i = 0; i < sett.Length; i++)
            {
                val += sett[i].ToString();
                val += "|";
            }

            return val;
        }

        /// <summary>
        /// Reads the token before each '|' as a byte and then drops it and the separator. For
        /// example, "1|20|" gives {1, 20}, and "" gives an empty array. Any token that is not a
        /// byte from 0 to 255 returns false and leaves sett unchanged.
        /// </summary>
        bool GetByteArrayFromSettingString(string SettingStr, ref byte[] sett)
        {
            List<byte> byteList = new List<byte>();

            int i = 0;
            for (i = 0; SettingStr != ""; i++)
            {
                byte val = 0;
                if (!Byte.TryParse(SettingStr.Substring(0, SettingStr.IndexOf("|")), out val))
                {
                    return false;
                }

                byteList.Add(val);
                SettingStr = SettingStr.Substring(SettingStr.IndexOf("|") + 1, SettingStr.Length - SettingStr.IndexOf("|") - 1);
            }

            sett = byteList.ToArray();

            return true;
        }

        /// <summary>
        /// Each step has its own try, so Quit still runs if Close fails. Close(false) discards
        /// unsaved changes.
        /// </summary>
        void CloseAndReleaseExcelObjects()
        {
            // Close Workbook and Excel because after the current operation a file could be saved or opened
            try
            {
                if (WorkBook != null)
                {
                    WorkBook.Close(false, MisValue, MisValue);
                }
            }
            catch { }
            try
            {
                if (ExcelApp != null)
                {
                    ExcelApp.Quit();
                }
            }
            catch { }


            // The COM references are released after Quit. The same routine is called on the
            // ClosedXML objects; its null check and empty catch absorb the cases where nothing
            // needs releasing.
            ReleaseComObject(WorkSheet);
            ReleaseComObject(WorkBook);
            ReleaseComObject(ExcelApp);

            ReleaseComObject(WorkSheetXl);
            ReleaseComObject(WorkBookXl);
        }

        /// <summary>
        /// Ignores null and swallows any exception, so cleanup can continue past objects that were
        /// never created or that Marshal.ReleaseComObject rejects.
        /// </summary>
        public static void ReleaseComObject(object obj)
        {
            if(obj == null)
            {
                return;
            }

            try
            {
                Marshal.ReleaseComObject(obj);
            }
            catch { }
        }

        string GetDbFilePath()
        {
            string retVal = "";
            // Reuses the main form's shared dialog, which is disposed below once the path is read.
            SaveFileDialog dlg = fMain.ThisObj.SaveFileDialog1;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            dlg.RestoreDirectory = true;
            dlg.Filter = cConst.EXCEL_FILE + " (*.xlsx)|*.xlsx" + "|" +
                         cConst.EXCEL_FILE + " (*.xls)|*.xls";

            dlg.DefaultExt = "*.xlsx";
            // The default name is "ATdevlist_" followed by today's date as year.MM.dd.
            dlg.FileName = "ATdevlist_" + GetCurDateTimeString();
            dlg.CreatePrompt = false;
            // No overwrite prompt is shown. An existing file that is open elsewhere is caught
            // afterwards by ExcelOp.IsFileInUse.
            dlg.OverwritePrompt = false;
            Application.DoEvents();

            if (dlg.ShowDialog(Form.ActiveForm) == DialogResult.OK)
            {
                retVal = dlg.FileName;
            }

            dlg.Dispose();

            // Stores the chosen path, or "" after a cancel, in ExcelFilePath.
            ExcelFilePath = retVal;

            return retVal;
        }

        string GetCurDateTimeString()
        {
            DateTime dt = DateTime.Today;
            string dateStr = dt.Date.Year.ToString() + "." + CorrectDateVal(dt.Date.Month.ToString());
            dateStr = dateStr + "." + CorrectDateVal(dt.Date.Day.ToString());

            return dateStr;
        }

        /// <summary>
        /// Pads single-digit values, so "7" becomes "07" and "12" is returned as it is.
        /// </summary>
        string CorrectDateVal(string val)
        {
            if (val.Length == 1)
            {
                val = "0" + val;
            }

            return val;
        }

        /// <summary>
        /// Collects characters backwards from the end until it reaches a '.', then reverses them.
        /// For example, "a.xlsx" collects "xslx" and returns "xlsx". The scan never looks at the
        /// first two characters. An empty string leaves i at -1 and reports the extension error.
        /// </summary>
        public static string GetFileExtnesion(string s)
        {
            string extStr = "";

            int i = s.Length - 1;
            for (; i >= 2; i--)
            {
                if (s[i] == '.')
                {
                    break;
                }

                extStr += s[i].ToString();
            }

            if (i < 0)
            {
                Common.ThrowErr(cConst.SELECTED_FILE_EXTENSION_ER, "_APPLICATION CONTROL EXCEPTION_");
            }

            string extStrTmp = "";
            for (i = extStr.Length - 1; i >= 0; i--)
            {
                extStrTmp += extStr[i].ToString();
            }
            return extStrTmp;
        }

        public static ExtType CheckSelectedFile(string filePath)
        {
            ExtType selExtension = CheckFileExtension(GetFileExtnesion(filePath));

            return selExtension;
        }

        /// <summary>
        /// Returns the index of the first supported extension found in ext, cast to ExtType. When
        /// none matches, it reports the extension error and otherwise falls back to ExtType.N.
        /// </summary>
        public static ExtType CheckFileExtension(string ext)
        {
            for (int i = 0; i < SupportedExtensions.Length; i++)
            {
                if (ext.Contains(SupportedExtensions[i]))
                {
                    return (ExtType)i;
                }
            }

            Common.ThrowErr(cConst.SELECTED_FILE_EXTENSION_ER, "_APPLICATION CONTROL EXCEPTION_");

            return ExtType.N;
        }
    }
}
