/*
 * Lets the user map configuration value columns to spreadsheet columns and copies cell values from
 * an Excel sheet into the parameters of `cMain.Config` groups. `FillFields` or `_FillFields` first
 * builds the mapping grid from the given groups and restores the saved mapping and sheet settings
 * from `settinfsFile`. `btImport_Click` runs `ValidateSettings` and opens the workbook with
 * ClosedXML. It then walks the chosen sheet rows and the selected grid rows, writing each cell
 * into the matching parameter value. Every grid row's `Tag` holds a `RowItemDescriprtion` that
 * links it to a group and value column. The import, the restore and the save on `FormClosed` all
 * locate their config entry through that `Tag`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ClosedXML.Excel;

namespace AdminTools
{
    public partial class fCofigImportExcell : Form
    {
        private string m_fileName;

        /// <summary>
        /// Cell indexes for the grid's check box, caption and spreadsheet column number, in the
        /// order the columns are added to `dgvImportSettings`.
        /// </summary>
        private const int COLLIND_SELECTED = 0;
        private const int COLLIND_PARAMETRNAME = 1;
        private const int COLLIND_EXCELCOLUMN = 2;

        /// <summary>
        /// Persists the mapping and the numeric settings. The fill methods read it and
        /// `fCofigImportExcell_FormClosed` writes it, keyed by the active module's addresses, its
        /// device descriptors and the config ID.
        /// </summary>
        private CofigImportExcellSettingsStrorage settinfsFile;

        public fCofigImportExcell()
        {
            InitializeComponent();
            // Starts as Cancel, so closing through the window frame reports Cancel. Only `btClose`
            // and an import that wrote at least one cell set OK.
            DialogResult = DialogResult.Cancel;

            settinfsFile = new CofigImportExcellSettingsStrorage();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // The caller receives OK from this button whether or not an import took place.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btOpenFileDialog_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The workbook is opened only to check that ClosedXML can read the chosen
                    // file, and the instance is not kept. On any exception the message is shown
                    // and the path fields stay unchanged.
                    XLWorkbook ClosedXmlWorkbook = new XLWorkbook(f.FileName);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message,
                                    cConst.ERROR_CAPTION,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);

                    return;
                }

                // The import reads `tbFileName.Text`, so a path typed or edited by hand after this
                // point is the one that is opened.
                tbFileName.Text = m_fileName = f.FileName;
            }
        }

        /// <summary>
        /// Builds the grid and restores saved settings the same way as `FillFields`, but with
        /// indexed loops instead of `foreach`.
        /// </summary>
        public void _FillFields(List<ucConfigGroup> groups)
        {
            dgvImportSettings.Rows.Clear();

            for (int i = 0; i < groups.Count; i++)
            {
                // The exact type comparison skips objects of classes derived from `ucConfigGroup`,
                // not just other types.
                if (groups[i].GetType() == typeof(ucConfigGroup))
                {
                    if (groups[i].IsEqualsColunms)
                    {
                        // For each value column `j`, the inner loop looks for `j` among the
                        // group's equal columns. The first match either adds a row or stops the
                        // search.
                        for (int j = 0; j < cMain.Config.Group[groups[i].GroupID].ValueCaptionID.Length; j++)
                        {
                            for (int k = 0; k < groups[i].EqualsColunms.Count; k++)
                            {
                                if (groups[i].EqualsColunms[k] == j)
                                {
                                    // Only editor types 5 and 7 get a row. The type is read from
                                    // `Parameter[0]`, so the group must have at least one
                                    // parameter, and the first parameter decides for the whole
                                    // column.
                                    if ((cMain.Editor[
                                        cMain.Config.Group[groups[i].GroupID].Parameter[0].Value[j].EditorID].EditorType != 5) &&
                                        (cMain.Editor[
                                        cMain.Config.Group[groups[i].GroupID].Parameter[0].Value[j].EditorID].EditorType != 7))
                                    {
                                        break;
                                    }

                                    DataGridViewRow row = new DataGridViewRow();

                                    dgvImportSettings.Rows.Add(row);
                                    RowItemDescriprtion item = new RowItemDescriprtion();

                                    item.ConfigColumnID = j;
                                    item.GroupID = groups[i].GroupID;
                                    // Rows are added one at a time, so `Count - 1` is always the
                                    // row just added.
                                    dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Tag = item;
                                    dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_SELECTED].Value = false;
                                    dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_PARAMETRNAME].Value =
                                                                         cSetting.GetCaption(2, 0, cMain.Config.Group[groups[i].GroupID].ValueCaptionID[j]);
                                    // An empty column number is rejected by `ValidateSettings`
                                    // only if the row is later selected.
                                    dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_EXCELCOLUMN].Value = "";
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            List<CofigImportExcellSettingsStrorage.Row> rows = new List<CofigImportExcellSettingsStrorage.Row>();

            string fileName;
            Int32 listNum;
            Int32 firstRow;
            Int32 firstParamNum;
            Int32 maxRowCount;

            settinfsFile.GetSettings(cGroup.ActiveModule.DeviceAddress,
                                     cGroup.ActiveModule.ObjectAddress,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].ModuleDesc,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].VersionDesc,
                                     cMain.Config.ID,
                                     out fileName,
                                     out listNum,
                                     out firstRow,
                                     out firstParamNum,
                                     out maxRowCount,
                                     rows);

            // `NumericUpDown.Value` throws `ArgumentOutOfRangeException` for values outside
            // Minimum and Maximum. For example, a stored 0 fails against the minimum of 1 set in
            // the designer.
            nudListNum.Value = listNum;
            nudFirstRow.Value = firstRow;
            nudFirstParamNum.Value = firstParamNum;
            nudMaxRowCount.Value = maxRowCount;
            tbFileName.Text = fileName;

            // Each saved row is matched against the grid by group and column. Saved rows with no
            // matching grid row are ignored, and only the first match is updated.
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < dgvImportSettings.RowCount; j++)
                {
                    RowItemDescriprtion item = dgvImportSettings.Rows[j].Tag as RowItemDescriprtion;
                    if ((rows[i].GroupID == item.GroupID) && (rows[i].ColumnID == item.ConfigColumnID))
                    {
                        dgvImportSettings.Rows[j].Cells[COLLIND_EXCELCOLUMN].Value = rows[i].fileColumnNum.ToString();
                        // The check state is stored as the text "True" or "False".
                        // `Convert.ToBoolean` on the cell's string parses it back in
                        // `ValidateSettings` and during import.
                        dgvImportSettings.Rows[j].Cells[COLLIND_SELECTED].Value = rows[i].Check.ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Must be called before the form is shown, because the import and the save on close rely
        /// on every grid row carrying a `RowItemDescriprtion` in its `Tag`. Clearing the grid first
        /// lets a repeated call rebuild it from scratch.
        /// </summary>
        public void FillFields(List<ucConfigGroup> groups)
        {
            dgvImportSettings.Rows.Clear();

            foreach (ucConfigGroup group in groups)
            {
                if (group.GetType() != typeof(ucConfigGroup)) continue;
                if (group.IsEqualsColunms == false) continue;

                for (int j = 0; j < cMain.Config.Group[group.GroupID].ValueCaptionID.Length; j++)
                {
                    foreach (int eqColumn in group.EqualsColunms)
                    {
                        // Only value columns listed in `EqualsColunms` produce rows. The `break`
                        // after a match also prevents a duplicate entry in that list from adding a
                        // second row.
                        if (eqColumn != j) continue;

                        int editorID = cMain.Config.Group[group.GroupID].Parameter[0].Value[j].EditorID;
                        int editorType = cMain.Editor[editorID].EditorType;

                        // A column whose editor type is neither 5 nor 7 is left out of the grid
                        // entirely, so it can never be imported.
                        if ((editorType != 5) && (editorType != 7))
                            break;

                        DataGridViewRow row = new DataGridViewRow();

                        dgvImportSettings.Rows.Add(row);

                        RowItemDescriprtion item = new RowItemDescriprtion();
                        item.ConfigColumnID = j;
                        item.GroupID = group.GroupID;

                        dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Tag = item;
                        dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_SELECTED].Value = false;
                        dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_PARAMETRNAME].Value =
                            cSetting.GetCaption(2, 0, cMain.Config.Group[group.GroupID].ValueCaptionID[j]);
                        dgvImportSettings.Rows[dgvImportSettings.Rows.Count - 1].Cells[COLLIND_EXCELCOLUMN].Value = "";
                        break;
                    }
                }
            }

            List<CofigImportExcellSettingsStrorage.Row> rows = new List<CofigImportExcellSettingsStrorage.Row>();

            string fileName;

            int listNum;
            int firstRow;
            int firstParamNum;
            int maxRowCount;

            // Loads the settings saved for the currently active module and config into the out
            // values and `rows`. These overwrite the designer defaults of 1.
            settinfsFile.GetSettings(cGroup.ActiveModule.DeviceAddress,
                                     cGroup.ActiveModule.ObjectAddress,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].ModuleDesc,
                                     cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].VersionDesc,
                                     cMain.Config.ID,
                                     out fileName,
                                     out listNum,
                                     out firstRow,
                                     out firstParamNum,
                                     out maxRowCount,
                                     rows);

            nudListNum.Value = listNum;
            nudFirstRow.Value = firstRow;
            nudFirstParamNum.Value = firstParamNum;
            nudMaxRowCount.Value = maxRowCount;
            tbFileName.Text = fileName;

            // The nested scan costs saved rows × grid rows, which is fine for the small grids this
            // form builds.
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < dgvImportSettings.RowCount; j++)
                {
                    RowItemDescriprtion item = dgvImportSettings.Rows[j].Tag as RowItemDescriprtion;
                    if ((rows[i].GroupID == item.GroupID) && (rows[i].ColumnID == item.ConfigColumnID))
                    {
                        dgvImportSettings.Rows[j].Cells[COLLIND_EXCELCOLUMN].Value = rows[i].fileColumnNum.ToString();
                        dgvImportSettings.Rows[j].Cells[COLLIND_SELECTED].Value = rows[i].Check.ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Throws an `Exception` whose message `btImport_Click` shows to the user. Only rows whose
        /// check box is set are checked. On success, `parametrsCount` is the number of selected
        /// rows, which sizes the progress bar.
        /// </summary>
        private void ValidateSettings(out int parametrsCount)
        {
            // This is the first parameter number plus the maximum row count. For example, 1 + 10 =
            // 11, so the check below requires at least 10 parameters. That matches the highest
            // index the import writes, 1 + 10 − 2 = 9.
            int rowsAmount = Convert.ToInt32(nudFirstParamNum.Value + nudMaxRowCount.Value);
            int columnNumber = 0;
            int selectedCount = 0;

            for (int i = 0; i < dgvImportSettings.Rows.Count; i++)
            {
                RowItemDescriprtion item = dgvImportSettings.Rows[i].Tag as RowItemDescriprtion;
                if (Convert.ToBoolean(dgvImportSettings.Rows[i].Cells[COLLIND_SELECTED].Value.ToString()) == true)
                {
                    // The column number must parse as an integer and be at least 1, because
                    // ClosedXML cell columns are 1-based.
                    if (int.TryParse(dgvImportSettings.Rows[i].Cells[COLLIND_EXCELCOLUMN].Value.ToString(), out columnNumber) == false)
                    {
                        throw new Exception(cConst.ERR_COLUMN_NUMBER_ERR_CAP);
                    }
                    else
                        if (Convert.ToInt32(dgvImportSettings.Rows[i].Cells[COLLIND_EXCELCOLUMN].Value.ToString()) < 1)
                        {
                            throw new Exception(cConst.ERR_COLUMN_NUMBER_VAL_SMALLER_THEN_ONE_ERR_CAP);
                        }
                    // The check runs per selected row against that row's own group. A group with
                    // fewer parameters than the range needs fails the whole import before any cell
                    // is written.
                    if ((rowsAmount - 1) > cMain.Config.Group[item.GroupID].Parameter.Length)
                    {
                        throw new Exception(cConst.ERR_ROWS_AMMOUNT_ERR_CAP);
                    }
                    selectedCount++;
                }
            }
            // An import with no selected rows is rejected.
            if (selectedCount == 0) throw new Exception(cConst.ERR_IMPORT_ASSOCIATION_CAP);

            parametrsCount = selectedCount;
        }

        /// <summary>
        /// Matches text made only of one or more decimal digits, with no sign, spaces or decimal
        /// point. It is applied to values for editor type 5.
        /// </summary>
        const string NumberTemplate = "^\\d+$";

        private void btImport_Click(object sender, EventArgs e)
        {
            bool isImport = false;
            int index = 0;
            int parametrsCount;

            try
            {
                // Validation happens before the workbook is opened, so a bad mapping is reported
                // without touching the file.
                ValidateSettings(out parametrsCount);

                XLWorkbook ClosedXmlWorkbook = new XLWorkbook(tbFileName.Text);
                // ClosedXML sheet positions start at 1, which matches the minimum of `nudListNum`.
                IXLWorksheet ClosedXmlWorksheet = ClosedXmlWorkbook.Worksheet(Convert.ToInt32(nudListNum.Value));

                // The bar advances once per selected cell in each sheet row, so its final value
                // equals this maximum. For example, 10 rows × 3 selected columns = 30 steps.
                pbLoadData.Maximum = Convert.ToInt32(nudMaxRowCount.Value) * parametrsCount;
                pbLoadData.Value = 0;

                // Reads sheet rows from the first row up to first row + maximum count − 1. For
                // example, a first row of 2 and a count of 3 reads rows 2, 3 and 4.
                for (int m = Convert.ToInt32(nudFirstRow.Value); m < Convert.ToInt32(nudFirstRow.Value) + Convert.ToInt32(nudMaxRowCount.Value); m++)
                {
                    for (int i = 0; i < dgvImportSettings.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvImportSettings.Rows[i].Cells[COLLIND_SELECTED].Value.ToString()) == true)
                        {
                            pbLoadData.Value++;
                            // Pumps the message queue so the progress bar repaints while the loop
                            // runs on the UI thread.
                            Application.DoEvents();

                            IXLCell ClosedXmlCell = ClosedXmlWorksheet.Cell(m, Convert.ToInt32(dgvImportSettings.Rows[i].Cells[COLLIND_EXCELCOLUMN].Value));
                            if (ClosedXmlCell == null) continue;
                            if ((object)ClosedXmlCell.Value == null) continue;
                            RowItemDescriprtion il = dgvImportSettings.Rows[i].Tag as RowItemDescriprtion;
                            // Maps a sheet row to a zero-based parameter index. With a first row
                            // of 2 and a first parameter of 1, row 2 becomes index 0 and row 4
                            // becomes index 2.
                            index = m - Convert.ToInt32(nudFirstRow.Value) + Convert.ToInt32(nudFirstParamNum.Value) - 1;
                            // Rows that fall past the end of the group's parameter array are
                            // skipped instead of indexed.
                            if (index < cMain.Config.Group[il.GroupID].Parameter.Length)
                            {
                                // Type 7 takes the cell text as it is. Type 5 takes it only if it
                                // is all digits. Any other cell leaves the parameter value
                                // unchanged.
                                if (cMain.Editor[
                                    cMain.Config.Group[il.GroupID].Parameter[index].Value[il.ConfigColumnID].EditorID].EditorType == 7)
                                {
                                    cMain.Config.Group[il.GroupID].Parameter[index].Value[il.ConfigColumnID].Value = ClosedXmlCell.Value.ToString();
                                }
                                else if (cMain.Editor[
                                          cMain.Config.Group[il.GroupID].Parameter[index].Value[il.ConfigColumnID].EditorID].EditorType == 5
                                          &&
                                          Regex.IsMatch(ClosedXmlCell.Value.ToString(), NumberTemplate)
                                        )
                                {
                                    cMain.Config.Group[il.GroupID].Parameter[index].Value[il.ConfigColumnID].Value = ClosedXmlCell.Value.ToString();
                                }
                            }
                            // This is set for every selected cell that reaches this point, even
                            // when the index check or the editor rules wrote nothing.
                            isImport = true;
                        }
                    }
                }

                if (isImport == false) DialogResult = DialogResult.Cancel;
                else DialogResult = DialogResult.OK;

                // Closing raises `fCofigImportExcell_FormClosed`, which saves the current
                // settings.
                Close();
            }
            catch (Exception exc)
            {
                // Validation messages and any exception from ClosedXML or the write loop appear
                // here, and the form stays open so the settings can be corrected.
                MessageBox.Show(exc.Message,
                                cConst.ERROR_CAPTION,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
            }
        }

        private void dgvImportSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void fCofigImportExcell_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Cancel and the window frame, so the grid state and
            // numeric settings are saved even when nothing was imported.
            List<CofigImportExcellSettingsStrorage.Row> rows = new List<CofigImportExcellSettingsStrorage.Row>();

            for (int i = 0; i < dgvImportSettings.RowCount; i++)
            {
                CofigImportExcellSettingsStrorage.Row row = new CofigImportExcellSettingsStrorage.Row();
                RowItemDescriprtion item = dgvImportSettings.Rows[i].Tag as RowItemDescriprtion;

                row.GroupID = item.GroupID;
                row.ColumnID = item.ConfigColumnID;
                // `Convert.ToBoolean` accepts both the `bool` false set when rows are built and
                // the "True"/"False" strings written by the restore.
                row.Check = Convert.ToBoolean(dgvImportSettings.Rows[i].Cells[COLLIND_SELECTED].Value);
                row.Name = dgvImportSettings.Rows[i].Cells[COLLIND_PARAMETRNAME].Value.ToString();
                try
                {
                    row.fileColumnNum = Convert.ToInt32(dgvImportSettings.Rows[i].Cells[COLLIND_EXCELCOLUMN].Value.ToString());
                }
                catch
                {
                    // A column number that is empty or not an integer is saved as 1, the smallest
                    // valid column.
                    row.fileColumnNum = 1;
                }

                rows.Add(row);
            }

            settinfsFile.SaveSettings(cGroup.ActiveModule.DeviceAddress,
                                      cGroup.ActiveModule.ObjectAddress,
                                      cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].Identifier,
                                      cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].ModuleDesc,
                                      cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].VersionDesc,
                                      cMain.Config.ID,
                                      tbFileName.Text,
                                      Convert.ToInt32(nudListNum.Value),
                                      Convert.ToInt32(nudFirstRow.Value),
                                      Convert.ToInt32(nudFirstParamNum.Value),
                                      Convert.ToInt32(nudMaxRowCount.Value),
                                      rows);
        }
    }
}
