/*
 * Configures one settings page chosen by a numeric type. FillFields relabels every control from
 * cConst captions, hides all panels, then docks and shows the panel for that type and loads its
 * current values from cMain or fMain.MonitorView. While FillFields runs, LoadSetting is true, so
 * the change handlers it triggers do not write those values back. After that, the combo, checkbox,
 * numeric and colour handlers write user edits for types 4 to 7 straight into the cMain page
 * objects. The exchange-monitor panel (type 14) keeps its edits in its own controls until
 * ExecuteSetting is called with action 0. ExecuteSetting switches on the type stored by
 * FillFields, so FillFields must be called first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

namespace AdminTools
{
    public partial class ucPageSetting : UserControl
    {
        /// <summary>
        /// Only builds the designer layout; captions and values are set later by FillFields.
        /// </summary>
        public ucPageSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page type from the last FillFields call, and the value ExecuteSetting switches on. Types
        /// 0 to 7 and 14 are handled; any other value leaves every panel hidden.
        /// </summary>
        private byte SettingType;
        /// <summary>
        /// True only while FillFields fills controls. Handlers that write to cMain return early
        /// when it is set, so selections made in code are not saved as user edits.
        /// </summary>
        private bool LoadSetting;

        /// <summary>
        /// Types 0 to 3 only show their panels. Types 4 to 7 call the matching cMain save method
        /// with the page's ID and copy its stored view options into the controls. Type 14 copies
        /// fMain.MonitorView. Captions are reloaded on every call, and combo items are cleared
        /// before being re-added, so repeated calls do not duplicate them.
        /// </summary>
        public void FillFields(byte SettType)
        {
            int J, M;
            ListViewItem nItem = null;

            // Set before any control value changes, so the SelectedIndexChanged, ValueChanged and
            // CheckedChanged handlers ignore the assignments below.
            LoadSetting = true;
            lbConfigView.Text = cConst.TABLE_VIEW_CAP;
            // Clearing removes the designer's items; the type-specific case below sets
            // SelectedIndex only after the new items exist.
            cbConfigView.Items.Clear();
            cbConfigView.Items.Add(cConst.TABLE_VIEW_PAGE_CAP);
            cbConfigView.Items.Add(cConst.TABLE_VIEW_TAB_CAP);

            lbStateView.Text = cConst.TABLE_VIEW_CAP;
            cbStateView.Items.Clear();
            cbStateView.Items.Add(cConst.TABLE_VIEW_PAGE_CAP);
            cbStateView.Items.Add(cConst.TABLE_VIEW_TAB_CAP);

            gbStateColor.Text = cConst.SETTING_CAP;
            lbDiagrammView.Text = cConst.DIAGRAMM_VIEW_CAP;
            lbLineWidth.Text = cConst.DIAGRAMM_LINE_WIDTH_CAP;
            chbNoBackground.Text = cConst.DIAGRAMM_NO_BACKGROUND_CAP;
            // The state list has exactly three designer-made rows, one per phase, at indexes 0 to
            // 2. The draw and colour handlers rely on these indexes.
            lvStateColor.Columns[0].Text = cConst.CAPTION_NO_NAME;
            lvStateColor.Columns[1].Text = cConst.COLOR_CAP; 
            lvStateColor.Items[0].Text = cConst.PHASE_A_CAP; 
            lvStateColor.Items[1].Text = cConst.PHASE_B_CAP; 
            lvStateColor.Items[2].Text = cConst.PHASE_C_CAP;
            btnStateColor.Text = cConst.BTN_COLOR_CHANGE_CAP; 

            lbDataView.Text = cConst.DATA_VIEW_CAP;
            cbDataView.Items.Clear();
            cbDataView.Items.Add(cConst.DATA_DT_ROW_CAP);
            cbDataView.Items.Add(cConst.DATA_DT_COL_CAP);
            cbDataView.Items.Add(cConst.DATA_DT_AUTO_CAP);
            lbDataFormat.Text = cConst.DATA_VIEW_FORMAT_CAP;
            cbDataFormat.Items.Clear();
            cbDataFormat.Items.Add(cConst.DATA_VIEW_FIXED_CAP);
            cbDataFormat.Items.Add(cConst.DATA_VIEW_GENERAL_CAP);
            lbDataDigit.Text = cConst.NUMBERS_COUNT_CAP;
            chbState.Text = cConst.DATA_SHOW_STATE_CAP;

            gbDataColor.Text = cConst.GRAPHIC_SETTING_CAP;
            lvDataColor.Columns[0].Text = cConst.GRAPHIC_CAP;
            lvDataColor.Columns[1].Text = cConst.COLOR_CAP;   
            btnSave.Text = cConst.TSB_SAVETASK_CAP;
            btnLoad.Text = cConst.TSB_LOADTASK_CAP;
            btnDataColor.Text = cConst.BTN_COLOR_CHANGE_CAP;

            lbJournalView.Text = cConst.REQ_PANEL_ALIGN_CAP;
            cbJournalView.Items.Clear();
            cbJournalView.Items.Add(cConst.PANEL_ALIGN_TOP_CAP);
            cbJournalView.Items.Add(cConst.PANEL_ALIGN_LEFT_CAP);

            chbMonitorEventSource.Text = cConst.MONOTOR_SHOW_MODULE_NAME_CAP;
            chbMonitorEventDT.Text = cConst.MONOTOR_SHOW_DT_CAP;
            chbMonitorDigitPackage.Text = cConst.MONOTOR_SHOW_DIGIT_CAP;
            rbMonitorDigitH.Text = cConst.MONOTOR_SHOW_HEX_CAP;
            rbMonitorDigitD.Text = cConst.MONOTOR_SHOW_DECIMAL_CAP;
            chbMonitorASCIIPackage.Text = cConst.MONOTOR_SHOW_ASCII_CAP;
            chbMonitorUnitePackage.Text = cConst.MONOTOR_UNITE_PACKAGE_CAP;
            lbMonitorPackageLength.Text = cConst.MONOTOR_STRING_MAX_LENGTH_CAP;
            lbMonitorRowCount.Text = cConst.MONOTOR_STRINGS_MAX_COUNT_CAP;
            chbMonitorAutoScroll.Text = cConst.MONOTOR_AUTOSCROLL_CAP;
            chbMonitorCustomFont.Text = cConst.MONOTOR_SEMPLE_FONT_SIZE_CAP;
            btnInfoTextColor.Text = cConst.MONOTOR_INFO_COLOR_CAP;
            btnWarningTextColor.Text = cConst.MONOTOR_WARNING_COLOR_CAP;
            btnErrorTextColor.Text = cConst.MONOTOR_ERROR_COLOR_CAP;
            btnSPackageTextColor.Text = cConst.MONOTOR_SPACKAGE_COLOR_CAP;
            btnRPackageTextColor.Text = cConst.MONOTOR_RPACKAGE_COLOR_CAP;

            // Every panel is hidden first, so only the one chosen below is visible even when the
            // control is reused for another type.
            SettingType = SettType;
            pnlSession.Visible = false;
            pnlDT.Visible = false;
            pnlInfo.Visible = false;
            pnlCommand.Visible = false;
            pnlConfig.Visible = false;
            pnlState.Visible = false;
            pnlData.Visible = false;
            pnlJournal.Visible = false;
            pnlExchangeMonitor.Visible = false;

            switch(SettingType)
            {
                case 0:
                    pnlSession.Dock = DockStyle.Fill;
                    pnlSession.Visible = true;
                    break;
                case 1:
                    pnlDT.Dock = DockStyle.Fill;
                    pnlDT.Visible = true;
                    break;
                case 2:
                    pnlInfo.Dock = DockStyle.Fill;
                    pnlInfo.Visible = true;
                    break;
                case 3:
                    pnlCommand.Dock = DockStyle.Fill;
                    pnlCommand.Visible = true;
                    break;
                case 4:
                    cMain.SaveConfigPageToFile(cMain.Config.ID);
                    // FillType is used directly as the combo index, so it must be 0 or 1 here; any
                    // other value makes SelectedIndex throw.
                    cbConfigView.SelectedIndex = cMain.ConfigPage.FillType;
                    pnlConfig.Dock = DockStyle.Fill;
                    pnlConfig.Visible = true;
                    break;
                case 5:
                    cMain.SaveStatePageToFile(cMain.State.ID);
                    bool IsPhaseVectorDiagram = false;
                    // The vector-diagram variant applies only when PageID is 10001, the state has
                    // exactly one group and that group has 28 ValueCaptionID entries; otherwise
                    // the plain table-view combo is shown.
                    if (cMain.PageID == 10001)
                        if (cMain.State.Group.Length == 1)
                            if (cMain.State.Group[0].ValueCaptionID.Length == 28)
                                IsPhaseVectorDiagram = true;

                    if (!IsPhaseVectorDiagram)
                    {
                        cbStateView.SelectedIndex = cMain.StatePage.FillType;
                        gbStateColor.Visible = false;
                    }
                    else
                    {
                        lbStateView.Visible = false;
                        cbStateView.Visible = false;
                        // With the label and combo hidden, the settings group moves up to take
                        // their place at the top of the panel.
                        gbStateColor.Top = lbStateView.Top;
                        // In diagram mode StatePage.FillType indexes the six-item diagram combo (0
                        // to 5) instead of the two-item table combo; both combos write to the same
                        // field.
                        cbDiagrammView.SelectedIndex = cMain.StatePage.FillType;
                        chbNoBackground.Checked = cMain.StatePage.NoBackgroung;
                        // nudLineWidth accepts 1 to 10; assigning a VectorWidth outside that range
                        // makes NumericUpDown throw.
                        nudLineWidth.Value = cMain.StatePage.VectorWidth;

                        ResizeColumnHeaders(lvStateColor);
                        // Called directly while no row is selected yet, so the change-colour
                        // button starts disabled until a phase row is picked.
                        lvDataColor_SelectedIndexChanged(lvStateColor, null);
                    }
                    pnlState.Dock = DockStyle.Fill;
                    pnlState.Visible = true;
                    break;
                case 6:
                    cMain.SaveDataPageToFile(cMain.Data.ID);
                    cbDataView.SelectedIndex = cMain.DataPage.FillType;
                    string tmp;
                    // ValueFormat holds a numeric format string such as "F4" or "G8": the letter
                    // picks the combo item and the digits after it set nudDataDigit. For "F4",
                    // IndexOf gives 0 and the substring starts at 1 with length 2 - 1 = 1, so tmp
                    // is "4" and Fixed is selected with 4 digits.
                    if (cMain.DataPage.ValueFormat.IndexOf("F") >= 0)
                    {
                        cbDataFormat.SelectedIndex = 0;
                        tmp = cMain.DataPage.ValueFormat.Substring(cMain.DataPage.ValueFormat.IndexOf("F") + 1, cMain.DataPage.ValueFormat.Length - (cMain.DataPage.ValueFormat.IndexOf("F") + 1));
                        // A bare "F" leaves tmp empty and keeps the previous digit count.
                        // Non-numeric digits, or a number above nudDataDigit's maximum of 50,
                        // throw inside the try and fall back to 4 (or to 8 in the G branch).
                        if (tmp != "")
                        {
                            try { nudDataDigit.Value = int.Parse(tmp); }
                            catch { nudDataDigit.Value = 4; }
                        }
                    }
                    // Checked after F, so a string containing both letters ends up on the General
                    // item with the digits after G.
                    if (cMain.DataPage.ValueFormat.IndexOf("G") >= 0)
                    {
                        cbDataFormat.SelectedIndex = 1;
                        tmp = cMain.DataPage.ValueFormat.Substring(cMain.DataPage.ValueFormat.IndexOf("G") + 1, cMain.DataPage.ValueFormat.Length - (cMain.DataPage.ValueFormat.IndexOf("G") + 1));
                        if (tmp != "")
                        {
                            try { nudDataDigit.Value = int.Parse(tmp); }
                            catch { nudDataDigit.Value = 8; }
                        }
                    }
                    chbState.Checked = cMain.DataPage.ShowState;

                    // One row per MC and tariff pair, with tariff as the inner loop, so the row
                    // index is J * TariffCount + M. For example, 3 MC entries and 2 tariffs give 6
                    // rows, and row 3 is MC 1 with tariff 1. The draw and colour handlers use
                    // these row indexes to address DataPage.GraphicColor.
                    lvDataColor.Items.Clear();
                    for (J = 0; J < cMain.Data.MCCount; J++)
                        for (M = 0; M < cMain.Data.TariffCount; M++)
                        {
                            nItem = new ListViewItem();
                            // With a single tariff the tariff caption is left out; otherwise it is
                            // appended in parentheses.
                            if (cMain.Data.TariffCount == 1)
                                nItem.Text = cSetting.GetCaption(2, 0, cMain.Data.MC[J].CaptionID);
                            else
                                nItem.Text = cSetting.GetCaption(2, 0, cMain.Data.MC[J].CaptionID) + " (" + cSetting.GetCaption(2, 0, cMain.Data.Tariff[M].CaptionID) + ")";
                            // The empty second subitem gives the colour column a cell for
                            // DrawSubItem to paint.
                            nItem.SubItems.Add("");
                            lvDataColor.Items.Add(nItem);
                        }
                    ResizeColumnHeaders(lvDataColor);
                    lvDataColor_SelectedIndexChanged(lvDataColor, null);
                    pnlData.Dock = DockStyle.Fill;
                    pnlData.Visible = true;
                    break;
                case 7:
                    cMain.SaveJournalPageToFile(cMain.Journal.ID);
                    cbJournalView.SelectedIndex = cMain.JournalPage.SourceAlign;
                    pnlJournal.Dock = DockStyle.Fill;
                    pnlJournal.Visible = true;
                    break;
                case 14:
                    // Monitor settings are read from fMain.MonitorView, not cMain, and are written
                    // back only by ExecuteSetting.
                    chbMonitorCustomFont.Checked = !fMain.MonitorView.UseDefaultFont;
                    nudMonitorCustomTextSize.Value = (decimal)fMain.MonitorView.CustomFont.Size;
                    // Called explicitly because setting Checked raises CheckedChanged only when
                    // the value actually changes; this keeps the size box's enabled state in step
                    // either way.
                    chbMonitorCustomFont_CheckedChanged(chbMonitorCustomFont, null);
                    // nudMonitorRowCount accepts 1 to 10000, nudMonitorCustomTextSize 8 to 72 and
                    // nudMonitorPackageLength 1 to 32; stored values outside these ranges make the
                    // assignments throw.
                    nudMonitorRowCount.Value = fMain.MonitorView.StringsMaxCount;
                    chbMonitorAutoScroll.Checked = fMain.MonitorView.AutoScroll;
                    chbMonitorEventSource.Checked = fMain.MonitorView.ShowModuleName;
                    chbMonitorEventDT.Checked = fMain.MonitorView.ShowDateTime;
                    chbMonitorDigitPackage.Checked = fMain.MonitorView.ShowDigitPackage;
                    // Same explicit call as above, this time so the two radio buttons follow the
                    // digit-package checkbox.
                    chbMonitorCustomFont_CheckedChanged(chbMonitorDigitPackage, null);
                    chbMonitorASCIIPackage.Checked = fMain.MonitorView.ShowASCIIPackage;
                    // Colours are stored as ARGB integers and shown as each button's text colour;
                    // the buttons hold any edited value until ExecuteSetting reads it.
                    btnInfoTextColor.ForeColor = Color.FromArgb(fMain.MonitorView.InfoTextColor);
                    btnWarningTextColor.ForeColor = Color.FromArgb(fMain.MonitorView.WarningTextColor);
                    btnErrorTextColor.ForeColor = Color.FromArgb(fMain.MonitorView.ErrorTextColor);
                    btnSPackageTextColor.ForeColor = Color.FromArgb(fMain.MonitorView.SPackageTextColor);
                    btnRPackageTextColor.ForeColor = Color.FromArgb(fMain.MonitorView.RPackageTextColor);
                    chbMonitorUnitePackage.Checked = fMain.MonitorView.UnitePackage;
                    // DigitPackageView 1 selects decimal; any other value selects hexadecimal.
                    if (fMain.MonitorView.DigitPackageView == 1)
                        rbMonitorDigitD.Checked = true;
                    else
                        rbMonitorDigitH.Checked = true;
                    nudMonitorPackageLength.Value = fMain.MonitorView.PackageMaxLength;
                    pnlExchangeMonitor.Dock = DockStyle.Fill;
                    pnlExchangeMonitor.Visible = true;
                    break;
            }

            // Cleared last, so later user changes are passed on by the handlers.
            LoadSetting = false;
        }

        /// <summary>
        /// For types 4 to 7, ActionType 0 calls the page's cMain save method and 1 calls its load
        /// method, using the type stored by FillFields. For type 14 only action 0 does anything: it
        /// copies every monitor control into fMain.MonitorView. Types 0 to 3 and other action
        /// values do nothing.
        /// </summary>
        public void ExecuteSetting(byte ActionType)
        {
            switch (SettingType)
            {
                case 4:
                    if (ActionType == 0)
                        cMain.SaveConfigPageToFile(cMain.Config.ID);
                    if (ActionType == 1)
                        cMain.LoadConfigPageFromFile(cMain.Config.ID);
                    break;
                case 5:
                    if (ActionType == 0)
                        cMain.SaveStatePageToFile(cMain.State.ID);
                    if (ActionType == 1)
                        cMain.LoadStatePageFromFile(cMain.State.ID);
                    break;
                case 6:
                    if (ActionType == 0)
                        cMain.SaveDataPageToFile(cMain.Data.ID);
                    if (ActionType == 1)
                        cMain.LoadDataPageFromFile(cMain.Data.ID);
                    break;
                case 7:
                    if (ActionType == 0)
                        cMain.SaveJournalPageToFile(cMain.Journal.ID);
                    if (ActionType == 1)
                        cMain.LoadJournalPageFromFile(cMain.Journal.ID);
                    break;
                case 14:
                    if(ActionType == 0)
                    {
                        fMain.MonitorView.UseDefaultFont = !chbMonitorCustomFont.Checked;
                        // The new Font keeps the current family name and takes the chosen size, so
                        // only the size can be edited here.
                        fMain.MonitorView.CustomFont = new System.Drawing.Font(fMain.MonitorView.CustomFont.FontFamily.Name, (float)nudMonitorCustomTextSize.Value);
                        // The casts fit because the numeric ranges are 1 to 10000 here and 1 to 32
                        // for the package length below.
                        fMain.MonitorView.StringsMaxCount = (ushort)nudMonitorRowCount.Value;
                        fMain.MonitorView.AutoScroll = chbMonitorAutoScroll.Checked;
                        fMain.MonitorView.ShowModuleName = chbMonitorEventSource.Checked;
                        fMain.MonitorView.ShowDateTime = chbMonitorEventDT.Checked;
                        fMain.MonitorView.ShowDigitPackage = chbMonitorDigitPackage.Checked;
                        fMain.MonitorView.ShowASCIIPackage = chbMonitorASCIIPackage.Checked;
                        fMain.MonitorView.InfoTextColor = btnInfoTextColor.ForeColor.ToArgb();
                        fMain.MonitorView.WarningTextColor = btnWarningTextColor.ForeColor.ToArgb();
                        fMain.MonitorView.ErrorTextColor = btnErrorTextColor.ForeColor.ToArgb();
                        fMain.MonitorView.SPackageTextColor = btnSPackageTextColor.ForeColor.ToArgb();
                        fMain.MonitorView.RPackageTextColor = btnRPackageTextColor.ForeColor.ToArgb();
                        fMain.MonitorView.UnitePackage = chbMonitorUnitePackage.Checked;
                        // Both radio buttons sit in the same panel, so WinForms keeps exactly one
                        // checked; each is still tested separately.
                        if (rbMonitorDigitH.Checked)
                            fMain.MonitorView.DigitPackageView = 0;
                        if (rbMonitorDigitD.Checked)
                            fMain.MonitorView.DigitPackageView = 1;
                        fMain.MonitorView.PackageMaxLength = (byte)nudMonitorPackageLength.Value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets each column to the widest of its header text and its cells' texts, measured in the
        /// list's font, plus 15 pixels. For example, a 40.3 px header and a widest cell of 55.7 px
        /// give 70.7, truncated to 70. A column whose header equals cConst.STATE_CAP is sized by
        /// its header alone. Rows with too few subitems are skipped, and empty texts count as zero
        /// width.
        /// </summary>
        private void ResizeColumnHeaders(ListView listView)
        {
            int J, M;
            double width, nWidth;

            // Reading Handle creates this control's window handle if it does not exist yet.
            Graphics graphics = Graphics.FromHwnd(Handle);

            for (J = 0; J < listView.Columns.Count; J++)
            {
                width = 0;
                if (listView.Columns[J].Text != "")
                    width = graphics.MeasureString(listView.Columns[J].Text, listView.Font).Width;

                if (listView.Columns[J].Text != cConst.STATE_CAP)
                    for (M = 0; M < listView.Items.Count; M++)
                    {
                        nWidth = 0;
                        if (listView.Items[M].SubItems.Count > J)
                        {
                            if (listView.Items[M].SubItems[J].Text != "")
                                nWidth = graphics.MeasureString(listView.Items[M].SubItems[J].Text, listView.Font).Width;
                            if (nWidth > width) width = nWidth;
                        }
                    }

                width = width + 15;
                listView.Columns[J].Width = (int)width;
            }
        }

        /// <summary>
        /// Shared by the six combos: the sender selects the target field, and SelectedIndex is
        /// stored as a byte. nudDigit_ValueChanged also routes through here.
        /// </summary>
        private void cbConfigView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadSetting) return;

            if (sender == cbConfigView)
                cMain.ConfigPage.FillType = (byte)(sender as ComboBox).SelectedIndex;

            if (sender == cbStateView || sender == cbDiagrammView)
                cMain.StatePage.FillType = (byte)(sender as ComboBox).SelectedIndex;

            if (sender == cbDataView)
                cMain.DataPage.FillType = (byte)(sender as ComboBox).SelectedIndex;

            if (sender == cbDataFormat)
            {
                // Rebuilds the format string from the chosen style and the current digit count;
                // for example, Fixed with 3 digits gives "F3". Nothing is stored while no item is
                // selected (index -1).
                if ((sender as ComboBox).SelectedIndex == 0)
                    cMain.DataPage.ValueFormat = "F" + nudDataDigit.Value.ToString();
                if ((sender as ComboBox).SelectedIndex == 1)
                    cMain.DataPage.ValueFormat = "G" + nudDataDigit.Value.ToString();
            }

            if (sender == cbJournalView)
                cMain.JournalPage.SourceAlign = (byte)(sender as ComboBox).SelectedIndex;
        }

        /// <summary>
        /// Treats a digit change as a cbDataFormat change, so the format string is rebuilt with the
        /// new count; the LoadSetting check in that handler also covers this path.
        /// </summary>
        private void nudDigit_ValueChanged(object sender, EventArgs e)
        {
            cbConfigView_SelectedIndexChanged(cbDataFormat, null);
        }

        /// <summary>
        /// Shared by chbNoBackground and chbState; each writes its own cMain flag.
        /// </summary>
        private void chbState_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadSetting) return;

            if (sender == chbNoBackground)
                cMain.StatePage.NoBackgroung = chbNoBackground.Checked;

            if (sender == chbState)
                cMain.DataPage.ShowState = chbState.Checked;
        }

        /// <summary>
        /// Owner-draw handler for both colour lists: column 1 is filled with the row's stored
        /// colour, and every other column uses default drawing. Data rows read
        /// DataPage.GraphicColor at the row index. State rows 0 to 2 map to phases A to C, and any
        /// other row is painted in the window colour.
        /// </summary>
        private void lvDataColor_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                Graphics graphics = e.Graphics;
                // The pen only carries the colour; its Brush fills the cell.
                Pen nPen = new Pen(Color.Black);

                Rectangle r = e.SubItem.Bounds;
                if (sender == lvDataColor)
                    nPen.Color = Color.FromArgb(cMain.DataPage.GraphicColor[e.Item.Index]);
                if (sender == lvStateColor)
                    switch (e.Item.Index)
                    {
                        case 0: nPen.Color = Color.FromArgb(cMain.StatePage.ColorPhaseA); break;
                        case 1: nPen.Color = Color.FromArgb(cMain.StatePage.ColorPhaseB); break;
                        case 2: nPen.Color = Color.FromArgb(cMain.StatePage.ColorPhaseC); break;
                        default: nPen.Color = SystemColors.Window; break;
                    }

                graphics.FillRectangle(nPen.Brush, r);
                nPen.Dispose();
            }
            else
                e.DrawDefault = true;
        }

        /// <summary>
        /// Header drawing is left to the system; owner drawing only changes the cells.
        /// </summary>
        private void lvDataColor_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Handles both change-colour buttons and both lists' ItemActivate. For data rows, the
        /// dialog starts with the first selected row's colour and, on OK, applies the choice to
        /// every selected row. For state rows, only the first selected row is edited, through its
        /// phase field. Cancel leaves stored colours unchanged, and Refresh repaints the swatches.
        /// </summary>
        private void btnDataColor_Click(object sender, EventArgs e)
        {
            if (sender == btnDataColor || sender == lvDataColor)
                if (lvDataColor.SelectedItems.Count > 0)
                {
                    colorDialog.Color = Color.FromArgb(cMain.DataPage.GraphicColor[lvDataColor.SelectedItems[0].Index]);
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        for (int J = 0; J < lvDataColor.SelectedItems.Count; J++)
                            cMain.DataPage.GraphicColor[lvDataColor.SelectedItems[J].Index] = colorDialog.Color.ToArgb();
                        lvDataColor.Refresh();
                    }
                }

            if (sender == btnStateColor || sender == lvStateColor)
                if (lvStateColor.SelectedItems.Count > 0)
                {
                    switch (lvStateColor.SelectedItems[0].Index)
                    {
                        case 0: 
                            colorDialog.Color = Color.FromArgb(cMain.StatePage.ColorPhaseA); 
                            if (colorDialog.ShowDialog() == DialogResult.OK)
                                cMain.StatePage.ColorPhaseA = colorDialog.Color.ToArgb();
                            break;
                        case 1: 
                            colorDialog.Color = Color.FromArgb(cMain.StatePage.ColorPhaseB); 
                            if (colorDialog.ShowDialog() == DialogResult.OK)
                                cMain.StatePage.ColorPhaseB = colorDialog.Color.ToArgb();
                            break;
                        case 2: 
                            colorDialog.Color = Color.FromArgb(cMain.StatePage.ColorPhaseC); 
                            if (colorDialog.ShowDialog() == DialogResult.OK)
                                cMain.StatePage.ColorPhaseC = colorDialog.Color.ToArgb();
                            break;
                        // A row index above 2 only resets the dialog colour; no dialog is shown.
                        default: colorDialog.Color = Color.Black; break;
                    }
                    lvStateColor.Refresh();
                }
        }

        /// <summary>
        /// Enables each change-colour button only while its list has a selection; FillFields also
        /// calls this directly to set the starting state.
        /// </summary>
        private void lvDataColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == lvDataColor)
                btnDataColor.Enabled = (lvDataColor.SelectedItems.Count > 0);

            if (sender == lvStateColor)
                btnStateColor.Enabled = (lvStateColor.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Serves both btnSave and btnLoad. Save writes UTF-16 text: first the number of colours,
        /// then one ARGB integer per line, so two colours 5 and 7 give the lines "2", "5", "7".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (sender == btnSave)
            {
                StreamWriter file = null;
                saveFileDialog.Filter = cConst.GRAPHIC_FILE_FILTER_CAP + " " + cConst.GRAPHIC_FILE_FILTER;
                saveFileDialog.DefaultExt = "*.clr";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A file that cannot be created is skipped silently; write errors are
                    // swallowed, but the file is still closed.
                    try { file = new StreamWriter(saveFileDialog.FileName, false, Encoding.Unicode); }
                    catch { file = null; }
                    if (file != null)
                    {
                        try
                        {
                            file.WriteLine(cMain.DataPage.GraphicColor.Length);
                            for (int J = 0; J < cMain.DataPage.GraphicColor.Length; J++)
                                file.WriteLine(cMain.DataPage.GraphicColor[J].ToString());
                        }
                        catch { }
                        file.Close();
                    }
                }
            }

            if (sender == btnLoad)
            {
                StreamReader file = null;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = cConst.GRAPHIC_FILE_FILTER_CAP + " " + cConst.GRAPHIC_FILE_FILTER;
                openFileDialog.DefaultExt = "*.clr";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // File.OpenText detects the byte-order mark that Encoding.Unicode writes, so
                    // saved files read back correctly.
                    try { file = File.OpenText(openFileDialog.FileName); }
                    catch { file = null; }
                    if (file != null)
                    {
                        try
                        {
                            // Reads the count line, then at most that many values and never more
                            // than GraphicColor holds; a file count of 8 with 6 colours reads 6. A
                            // parse error stops reading, and the entries already read stay
                            // applied.
                            int L = int.Parse(file.ReadLine());
                            for (int J = 0; (J < L) && (J < cMain.DataPage.GraphicColor.Length); J++)
                                cMain.DataPage.GraphicColor[J] = int.Parse(file.ReadLine());
                        }
                        catch { }
                        file.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Stored as a byte; the control limits it to 1 to 10.
        /// </summary>
        private void nudLineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (LoadSetting) return;

            cMain.StatePage.VectorWidth = (byte)nudLineWidth.Value;
        }

        /// <summary>
        /// Only toggles enabled states: the size box follows the custom-font checkbox, and both
        /// radio buttons follow the digit-package checkbox. It writes nothing outside the control,
        /// so it needs no LoadSetting check.
        /// </summary>
        private void chbMonitorCustomFont_CheckedChanged(object sender, EventArgs e)
        {
            if(sender == chbMonitorCustomFont)
                nudMonitorCustomTextSize.Enabled = chbMonitorCustomFont.Checked;
            if(sender == chbMonitorDigitPackage)
            {
                rbMonitorDigitH.Enabled = chbMonitorDigitPackage.Checked;
                rbMonitorDigitD.Enabled = chbMonitorDigitPackage.Checked;
            }
        }

        /// <summary>
        /// Shared by all five monitor text-colour buttons. The button's ForeColor is both the
        /// dialog's starting colour and where the choice is kept for ExecuteSetting.
        /// </summary>
        private void btnInfoTextColor_Click(object sender, EventArgs e)
        {
            colorDialog.Color = (sender as Button).ForeColor;
            if(colorDialog.ShowDialog() == DialogResult.OK)
                (sender as Button).ForeColor = colorDialog.Color;
        }
    }
}
