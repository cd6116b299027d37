/*
 * Shows one configuration group as a list, with one row per parameter and one column per value,
 * read from cMain.Config.Group[GroupID] and formatted through the editor table cMain.Editor.
 * FillFields builds the columns, rows and value-editor submenu, or with FillType 0 only rewrites
 * icons and cell texts; RefreshItem repeats that formatting for a single row. Menu and mouse
 * handlers change parameter states, spreading them across a SubGroup, copy and paste values
 * through cMain.CopyEditor and cMain.CopyParameter, open fConfigEditor dialogs, and pass page-wide
 * actions up to the owning ucConfiguration. The nested ListViewM turns two window messages into
 * events so the top visible row can be stored in the group's ScrollPos and restored on resize or
 * show. LoadSetting is true while FillFields runs, and the editing and scroll handlers return
 * early while it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools {
    public partial class ucConfigGroup {
        /// <summary>
        /// ListView that raises two extra events after the base list has processed certain window
        /// messages; the owning control uses them to record the scroll position.
        /// </summary>
        public class ListViewM : ListView {
            public event ScrollEventHandler Scroll;
            /// <summary>
            /// Copies the delegate to a local before the null test so that a handler removed
            /// between the test and the call cannot cause a null invocation.
            /// </summary>
            public virtual void OnScroll(ScrollEventArgs e) {
                ScrollEventHandler ev = Scroll;
                if (ev != null) {
                    ev(this, e);
                }
            }

            /// <summary>
            /// Raised with an empty EventArgs for the second recognised message; it is separate
            /// from the inherited MouseWheel event, which this control wires to an empty handler.
            /// </summary>
            public event EventHandler MouseWheelM;
            public virtual void OnMouseWheelM(EventArgs e) {
                EventHandler ev = MouseWheelM;
                if (ev != null) {
                    ev(this, e);
                }

            }
            protected override void WndProc(ref Message m) {
                // The base handler runs first, so the list has already moved when handlers read
                // TopItem.
                base.WndProc(ref m);
                // For the first message only the low 16 bits of WParam are kept and cast to
                // ScrollEventType; for example WParam 0x00230008 gives 8, which is
                // ScrollEventType.EndScroll and causes a save. The new-value argument is always 0.
                if (m.Msg == 0x115)
                    OnScroll(new ScrollEventArgs((ScrollEventType)(m.WParam.ToInt32() & 0xffff), 0));
                else if (m.Msg == 0x020A)
                    OnMouseWheelM(new EventArgs());
            }

        }
    }
    public partial class ucConfigGroup : UserControl {
        /// <summary>
        /// Index into cMain.Config.Group and cMain.ConfigPage.Group; every model lookup here uses
        /// it, so it must be set before FillFields is called.
        /// </summary>
        public int GroupID;
        /// <summary>
        /// Title for the group box, applied only when FillFields rebuilds and ConfigPage.FillType
        /// is not 1.
        /// </summary>
        public string Caption = "";

        /// <summary>
        /// Pixel height of the first row after the last fill or refresh, or 0 when the list has no
        /// rows.
        /// </summary>
        public int RowHeight;
        /// <summary>
        /// Set for the whole of FillFields so that guarded handlers ignore events raised while the
        /// list is rebuilt.
        /// </summary>
        private bool LoadSetting = false;
        /// <summary>
        /// Scratch flag for the column being checked in FillFields; only its value at the end of
        /// each column's check is used.
        /// </summary>
        private bool m_EqualsColunms = false;
        /// <summary>
        /// Set to true by FillFields when any column qualifies. Only the constructor sets it to
        /// false, so it stays true across later fills.
        /// </summary>
        private bool m_ShowImportButtom = false;
        /// <summary>
        /// Indices of value columns in which every parameter uses editor type 5, or every parameter
        /// uses type 7; cleared and rebuilt by each FillFields that runs with a non-null editor
        /// table.
        /// </summary>
        private System.Collections.Generic.List<int> m_ListEqualsColunms = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Last scroll type reported by lvConfig_OnScroll.
        /// </summary>
        private System.Windows.Forms.ScrollEventType mLastScroll = ScrollEventType.EndScroll;

        public ucConfigGroup() {
            InitializeComponent();
            m_ShowImportButtom = false;
        }

        /// <summary>
        /// Reformats row i in place from the model without touching columns or other rows, using
        /// the same rules as the value loop of FillFields. The row must already have a subitem for
        /// each of the parameter's values. Here an empty value still reaches the switch when its
        /// editor type is 8.
        /// </summary>
        private void RefreshItem(int i) {
            string s;
            bool FindValueCaption = false;
            char[] arrChar;
            int j = 0;
            int k = 0;

            // The parameter type and state are cast to int and used directly as indexes into
            // imgConfig and imgState.
            lvConfig.Items[i].ImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].ParamType;
            lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
            // Subitem j+1 holds Value[j]; subitem 0 is the number and caption column.
            for (j = 0; j < cMain.Config.Group[GroupID].Parameter[i].Value.Length; j++) {
                // Заполнить поля значениями
                if ((cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID >= 0) && (cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID < cMain.Editor.Length)) {
                    // Values whose EditorID falls outside cMain.Editor are left as they are and do
                    // not set this flag or trigger a width recalculation.
                    FindValueCaption = true;
                    lvConfig.Items[i].SubItems[j + 1].Text = "";
                    if ((cMain.Config.Group[GroupID].Parameter[i].Value[j].Value != "") || (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].EditorType == 8)) {
                        switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].EditorType) {
                            case (int)cMain.EditorTypeEnum.EDIT_SELECT_INDEX:
                            case (int)cMain.EditorTypeEnum.EDIT_SELECT_RADIOBUTTON:
                            case (int)cMain.EditorTypeEnum.EDIT_SELECT_COMBOBOX:
                            case (int)cMain.EditorTypeEnum.EDIT_SELECT_COMBOBOX_W:
                                // The value is parsed as an index into the editor's Item list.
                                // With three items, "2" shows the caption of Item[2] and "3"
                                // leaves the cell blank; a non-numeric value makes int.Parse
                                // throw.
                                if ((int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value) >= 0) && (int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value) < cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length)) {
                                    lvConfig.Items[i].SubItems[j + 1].Text = cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item[int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value)].CaptionID);
                                }
                                break;
                            case (int)cMain.EditorTypeEnum.EDIT_NUMBER:
                            case (int)cMain.EditorTypeEnum.EDIT_NUMBER_HEX_CORRECT:
                            case (int)cMain.EditorTypeEnum.EDIT_NUMBER_DEC:
                            case (int)cMain.EditorTypeEnum.EDIT_STRING_SIMPLE:
                                // Numbers and simple strings are shown exactly as stored.
                                lvConfig.Items[i].SubItems[j + 1].Text = cMain.Config.Group[GroupID].Parameter[i].Value[j].Value;
                                break;
                            case (int)cMain.EditorTypeEnum.EDIT_STRING_PASSWORD: //== EDIT_Password
                                s = "";
                                // The mask length comes from the editor's MaxLimit, not from the
                                // stored value: MaxLimit "8" shows eight asterisks whatever the
                                // value is. MaxLimit must parse as an integer.
                                for (k = 0; k < int.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].MaxLimit); k++) {
                                    s += "*";
                                }
                                lvConfig.Items[i].SubItems[j + 1].Text = s;
                                break;
                            case (int)cMain.EditorTypeEnum.EDIT_DATETIME:
                                lvConfig.Items[i].SubItems[j + 1].Text = "";
                                if (cMain.Config.Group[GroupID].Parameter[i].Value[j].Value != "") {
                                    try {
                                        // If parsing or formatting throws, the stored value itself
                                        // is cleared in the model, so the cell and any later
                                        // reader see an empty value.
                                        lvConfig.Items[i].SubItems[j + 1].Text = Common.DateTimeParse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value).ToString(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Format);
                                    } catch {
                                        cMain.Config.Group[GroupID].Parameter[i].Value[j].Value = "";
                                    }
                                }
                                break;
                            case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS:
                            case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_BIT:
                            case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_4BYTE:
                            case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_8BYTE:
                                s = "";
                                // Character k of the value belongs to Item[k], and '+' marks that
                                // item as set.
                                arrChar = cMain.Config.Group[GroupID].Parameter[i].Value[j].Value.ToCharArray();
                                // A value whose length differs from the item count is cleared in
                                // the model and shown as a blank cell.
                                if (arrChar.Length == cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length) {
                                    for (k = 0; k < cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length; k++) {
                                        if (arrChar[k] == '+')
                                            s += cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item[k].CaptionID) + ";";
                                    }
                                } else {
                                    cMain.Config.Group[GroupID].Parameter[i].Value[j].Value = "";
                                }
                                // Drops the trailing ';' and adds brackets. Items A, B, C with
                                // value "+-+" give "A;C;" and then "[A;C]"; with no '+' the cell
                                // stays empty without brackets.
                                if (s != "") { s = s.Remove(s.Length - 1, 1); s = "[" + s + "]"; }
                                lvConfig.Items[i].SubItems[j + 1].Text = s;
                                break;
                            default:
                                lvConfig.Items[i].SubItems[j + 1].Text = "";
                                break;
                        }
                    }
                }
            }
            // Widths are measured again over the whole list, not only this row.
            if (FindValueCaption) { ResizeColumnHeaders(lvConfig); }
            if (lvConfig.Items.Count > 0) {
                RowHeight = lvConfig.Items[0].Bounds.Height;
            } else {
                RowHeight = 0;
            }
        }
        /// <summary>
        /// FillType 0 keeps the menus, columns and rows and rewrites only icons and cell texts, so
        /// the row count must already match the group's Parameter array. Any other value rebuilds
        /// everything from the group definition first, and 2 also hides the page-property item and
        /// its separator. With a null editor table, nothing is filled and the list ends up hidden.
        /// </summary>
        public void FillFields(byte FillType) {
            int i, j, k;
            bool FindValueCaption = false;
            string s;
            char[] arrChar;
            ToolStripMenuItem menuitem = null;
            ColumnHeader hdr = null;
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subitem = null;

            // Set before any control changes so that events raised during the rebuild are ignored
            // by the guarded handlers.
            LoadSetting = true;
            Cursor.Current = Cursors.WaitCursor;
            lvConfig.Visible = false; // скрываем вывод чтобы не мерцало при заполнении
            lvConfig.BeginUpdate();
            // Очистить поля
            if (cMain.Editor != null) {
                // Hidden here and never shown again by this class.
                if (FillType == 2) {
                    this.itmSeparator6.Visible = false;
                    this.itmProperty.Visible = false;
                }
                // Menu texts and tooltips are replaced with the cConst captions on every rebuild,
                // each tooltip taking the same string as its text.
                if (FillType != 0) {
                    itmParamEdit.Text = cConst.PARAM_EDIT_CAP;
                    itmValueEdit.Text = cConst.VALUE_EDIT_CAP;
                    itmCopy.Text = cConst.COPY_CAP;
                    itmPaste.Text = cConst.PASTE_CAP;
                    itmSelect.Text = cConst.SELECT_CAP;
                    itmUnSelect.Text = cConst.UNSELECT_CAP;
                    itmSelectAll.Text = cConst.SELECT_ALL_CAP;
                    itmUnSelectAll.Text = cConst.UNSELECT_ALL_CAP;
                    itmSelectRevert.Text = cConst.REVERT_ALL_CAP;
                    itmSelectAllPage.Text = cConst.SELECT_PAGE_CAP;
                    itmUnSelectAllPage.Text = cConst.UNSELECT_PAGE_CAP;
                    itmSelectRevertAllPage.Text = cConst.REVERT_PAGE_CAP;
                    itmLoadConfig.Text = cConst.FILELOAD_CONFIG_CAP;
                    itmSaveConfig.Text = cConst.FILESAVE_CONFIG_CAP;
                    itmProperty.Text = cConst.PAGE_PROPERTY_CAP;

                    itmParamEdit.ToolTipText = cConst.PARAM_EDIT_CAP;
                    itmValueEdit.ToolTipText = cConst.VALUE_EDIT_CAP;
                    itmCopy.ToolTipText = cConst.COPY_CAP;
                    itmPaste.ToolTipText = cConst.PASTE_CAP;
                    itmSelect.ToolTipText = cConst.SELECT_CAP;
                    itmUnSelect.ToolTipText = cConst.UNSELECT_CAP;
                    itmSelectAll.ToolTipText = cConst.SELECT_ALL_CAP;
                    itmUnSelectAll.ToolTipText = cConst.UNSELECT_ALL_CAP;
                    itmSelectRevert.ToolTipText = cConst.REVERT_ALL_CAP;
                    itmSelectAllPage.ToolTipText = cConst.SELECT_PAGE_CAP;
                    itmUnSelectAllPage.ToolTipText = cConst.UNSELECT_PAGE_CAP;
                    itmSelectRevertAllPage.ToolTipText = cConst.REVERT_PAGE_CAP;
                    itmLoadConfig.ToolTipText = cConst.FILELOAD_CONFIG_CAP;
                    itmSaveConfig.ToolTipText = cConst.FILESAVE_CONFIG_CAP;
                    itmProperty.ToolTipText = cConst.PAGE_PROPERTY_CAP;

                    // With page FillType 1 the list is moved onto this control and the box is
                    // hidden; otherwise it goes into the box titled with Caption. The same layout
                    // difference decides how far up the parent chain the page-wide handlers look.
                    if (cMain.ConfigPage.FillType != 1) {
                        gbConfig.Visible = true;
                        gbConfig.Text = Caption;
                        lvConfig.Parent = gbConfig;
                    } else {
                        lvConfig.Parent = this; // Контрол работает только в левой части
                        gbConfig.Visible = false;
                    }

                    // Создаем контекстное меню для установки значений
                    itmValueEdit.DropDownItems.Clear();

                    // Создаем колонку для номера параметра
                    lvConfig.Columns.Clear();
                    // The first column holds the number and caption, so value columns start at
                    // index 1 and the column index minus 1 is the Value index.
                    hdr = new ColumnHeader();
                    hdr.TextAlign = HorizontalAlignment.Left;
                    hdr.Text = "№";
                    lvConfig.Columns.Add(hdr);

                    // Создаем колонки по заголовкам
                    for (i = 0; i < cMain.Config.Group[GroupID].ValueCaptionID.Length; i++) {
                        // One column header and one value-editor submenu entry are added for each
                        // ValueCaptionID, with the same caption.
                        hdr = new ColumnHeader();
                        hdr.Text = cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Config.Group[GroupID].ValueCaptionID[i]);
                        hdr.TextAlign = HorizontalAlignment.Left;
                        lvConfig.Columns.Add(hdr);

                        menuitem = new ToolStripMenuItem();
                        menuitem.Text = cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Config.Group[GroupID].ValueCaptionID[i]);
                        // ImageIndex holds the value column index; itmValueEdit_Click reads it
                        // back as the ValueID to edit.
                        menuitem.ImageIndex = i;
                        menuitem.Click += new System.EventHandler(this.itmValueEdit_Click);
                        itmValueEdit.DropDownItems.Add(menuitem);
                    }

                    // Создаем строки по параметрам
                    lvConfig.Items.Clear();
                    // Rows are cleared above and one row is added per parameter, so row index
                    // equals parameter index throughout the class.
                    for (i = 0; i < cMain.Config.Group[GroupID].Parameter.Length; i++) {
                        item = new ListViewItem();
                        // With an empty caption the text ends in ": " and is cut back to the
                        // number alone; the first parameter becomes "1: " and then "1".
                        item.Text = (i + 1).ToString() + ": " + cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Config.Group[GroupID].Parameter[i].CaptionID);
                        if (item.Text.IndexOf(": ") == item.Text.Length - 2) {
                            item.Text = item.Text.Substring(0, item.Text.IndexOf(": "));
                        }
                        // Создаем ячейки параметров
                        for (j = 0; j < cMain.Config.Group[GroupID].Parameter[i].Value.Length; j++) {
                            // One empty subitem is added per value of this parameter, so rows may
                            // carry different subitem counts.
                            subitem = new ListViewItem.ListViewSubItem();
                            item.SubItems.Add(subitem);
                        }

                        lvConfig.Items.Add(item);
                    }

                }
                // проверка равенства заголовков и типа редисторов одного сабгрупа
                m_ListEqualsColunms.Clear();
                // For each value column, reads Parameter[0] and then Value[i] of every parameter,
                // so the group needs at least one parameter and each parameter at least
                // ValueCaptionID.Length values.
                for (i = 0; i < cMain.Config.Group[GroupID].ValueCaptionID.Length; i++) {
                    m_EqualsColunms = true;
                    byte byte_descType = cMain.Editor[cMain.Config.Group[GroupID].Parameter[0].Value[i].EditorID].EditorType;
                    switch (byte_descType) {
                        // Only editor types 5 and 7 can qualify; for any other type the flag is
                        // already false before the row scan.
                        case 5:
                        case 7:
                            break;
                        default:
                            m_EqualsColunms = false;
                            break;
                    }
                    // A single parameter whose editor type at column i differs from the first one
                    // disqualifies the column.
                    for (j = 0; j < cMain.Config.Group[GroupID].Parameter.Length; j++) {
                        if (byte_descType != cMain.Editor[cMain.Config.Group[GroupID].Parameter[j].Value[i].EditorID].EditorType) {
                            m_EqualsColunms = false;
                            break;
                        }
                    }
                    // A qualifying column is recorded, and the import flag is set and left set.
                    if (m_EqualsColunms) {
                        m_ListEqualsColunms.Add(i);
                        m_ShowImportButtom = true;
                    }
                }
                // Заполняем значениями
                for (i = 0; i < cMain.Config.Group[GroupID].Parameter.Length; i++) {
                    lvConfig.Items[i].ImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].ParamType;
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                    for (j = 0; j < cMain.Config.Group[GroupID].Parameter[i].Value.Length; j++) {
                        // Заполнить поля значениями
                        if ((cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID >= 0) && (cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID < cMain.Editor.Length)) {
                            FindValueCaption = true;
                            lvConfig.Items[i].SubItems[j + 1].Text = "";
                            // Here an empty value is formatted only when its editor is
                            // EDIT_STRING_PASSWORD, which still shows the MaxLimit-length mask.
                            if ((cMain.Config.Group[GroupID].Parameter[i].Value[j].Value != "") || (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].EditorType == (int)cMain.EditorTypeEnum.EDIT_STRING_PASSWORD)) {
                                switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].EditorType) {
                                    case (int)cMain.EditorTypeEnum.EDIT_SELECT_INDEX:
                                    case (int)cMain.EditorTypeEnum.EDIT_SELECT_RADIOBUTTON:
                                    case (int)cMain.EditorTypeEnum.EDIT_SELECT_COMBOBOX:
                                    case (int)cMain.EditorTypeEnum.EDIT_SELECT_COMBOBOX_W:
                                        // The same index rules as in RefreshItem apply: an
                                        // out-of-range index leaves the cell blank.
                                        if ((int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value) >= 0) && (int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value) < cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length)) {
                                            lvConfig.Items[i].SubItems[j + 1].Text = cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item[int.Parse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value)].CaptionID);
                                        }
                                        break;
                                    case (int)cMain.EditorTypeEnum.EDIT_NUMBER:
                                    case (int)cMain.EditorTypeEnum.EDIT_NUMBER_HEX_CORRECT:
                                    case (int)cMain.EditorTypeEnum.EDIT_NUMBER_DEC:
                                    case (int)cMain.EditorTypeEnum.EDIT_STRING_SIMPLE:
                                        lvConfig.Items[i].SubItems[j + 1].Text = cMain.Config.Group[GroupID].Parameter[i].Value[j].Value;
                                        break;
                                    case (int)cMain.EditorTypeEnum.EDIT_STRING_PASSWORD: //== EDIT_Password
                                        s = "";
                                        for (k = 0; k < int.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].MaxLimit); k++) {
                                            s += "*";
                                        }
                                        lvConfig.Items[i].SubItems[j + 1].Text = s;
                                        break;
                                    case (int)cMain.EditorTypeEnum.EDIT_DATETIME:
                                        lvConfig.Items[i].SubItems[j + 1].Text = "";
                                        if (cMain.Config.Group[GroupID].Parameter[i].Value[j].Value != "") {
                                            try {
                                                lvConfig.Items[i].SubItems[j + 1].Text = Common.DateTimeParse(cMain.Config.Group[GroupID].Parameter[i].Value[j].Value).ToString(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Format);
                                            } catch {
                                                // As in RefreshItem, a date that cannot be parsed or
                                                // formatted clears the stored value.
                                                cMain.Config.Group[GroupID].Parameter[i].Value[j].Value = "";
                                            }
                                        }
                                        break;
                                    case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS:
                                    case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_BIT:
                                    case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_4BYTE:
                                    case (int)cMain.EditorTypeEnum.EDIT_CHECKBOXS_8BYTE:
                                        s = "";
                                        arrChar = cMain.Config.Group[GroupID].Parameter[i].Value[j].Value.ToCharArray();
                                        // A length mismatch with the item count clears the stored
                                        // value, as in RefreshItem.
                                        if (arrChar.Length == cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length) {
                                            for (k = 0; k < cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item.Length; k++) {
                                                if (arrChar[k] == '+')
                                                    s += cSetting.GetCaption(cConst.TAG_GROUPPARAM, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[j].EditorID].Item[k].CaptionID) + ";";
                                            }
                                        } else {
                                            cMain.Config.Group[GroupID].Parameter[i].Value[j].Value = "";
                                        }
                                        if (s != "") { s = s.Remove(s.Length - 1, 1); s = "[" + s + "]"; }
                                        lvConfig.Items[i].SubItems[j + 1].Text = s;
                                        break;
                                    default:
                                        lvConfig.Items[i].SubItems[j + 1].Text = "";
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Runs while updates are still suspended, after every cell text is set.
            if (FindValueCaption) { ResizeColumnHeaders(lvConfig); }
            // Ended before the rows are measured: Mono lays out no rows while the list is updating.
            lvConfig.EndUpdate();
            // RowHeight is taken from the first row after the update has ended.
            if (lvConfig.Items.Count > 0) {
                RowHeight = lvConfig.Items[0].Bounds.Height;
            } else {
                RowHeight = 0;
            }
            // The list is shown only when at least one value had a valid editor ID; otherwise it
            // stays hidden, including when the editor table is null.
            lvConfig.Visible = FindValueCaption; // включаем вывод
            // Cleared last, after the list is shown again.
            LoadSetting = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 0 selects List view without owner drawing; any other value selects Details with owner
        /// drawing. The editing handlers and most menu items need Details.
        /// </summary>
        public void ChangeViewType(byte ViewType) {
            if (ViewType == 0) {
                lvConfig.View = View.List;
                lvConfig.OwnerDraw = false;
            } else {
                lvConfig.View = View.Details;
                lvConfig.OwnerDraw = true;
            }
        }

        /// <summary>
        /// 0 sets every parameter on, 1 sets every parameter off, 2 inverts every parameter; other
        /// values do nothing. The matching menu item is passed as sender so itmSelect_Click picks
        /// the branch.
        /// </summary>
        public void ChangeSelection(byte SelectType) {
            switch (SelectType) {
                case 0: itmSelect_Click(itmSelectAll, null); break;
                case 1: itmSelect_Click(itmUnSelectAll, null); break;
                case 2: itmSelect_Click(itmSelectRevert, null); break;
            }
        }

        /// <summary>
        /// Sets each column to the widest of its header text and its cell texts, measured in the
        /// list font, plus 15 pixels. A 40-pixel header over cells of 60 and 30 pixels gives 60 +
        /// 15 = 75.
        /// </summary>
        private void ResizeColumnHeaders(System.Windows.Forms.ListView listView) {
            Graphics g = Graphics.FromHwnd(this.Handle);
            for (int i = 0; i < listView.Columns.Count; i++) {
                double maxwidth = 0;
                if (listView.Columns[i].Text != "") {
                    maxwidth = g.MeasureString(listView.Columns[i].Text, listView.Font).Width;
                }
                for (int j = 0; j < listView.Items.Count; j++) {
                    double width = 0;
                    // Rows with fewer subitems than the column index are skipped for that column.
                    if (listView.Items[j].SubItems.Count > i) {
                        if (listView.Items[j].SubItems[i].Text != "") {
                            width = g.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                        }

                        if (i == 0) { // ширина объединяет подсветку и изображение
                            // With 16-pixel state images, a 50-pixel caption in column 0 counts as
                            // 82, so the column becomes 97 wide.
                            width += this.imgState.ImageSize.Width * 2;
                        }

                        if (width > maxwidth) {
                            maxwidth = width;
                        }
                    }
                }
                maxwidth = maxwidth + 15;
                listView.Columns[i].Width = (int)maxwidth;
            }
        }

        /// <summary>
        /// Opens the value editor for one cell and, on OK, refills every value with FillType 0 so
        /// that all rows reflect the change.
        /// </summary>
        private void EditValue(int ParamID, int ValueID) {

            fConfigEditor fConfigEd = new fConfigEditor();
            // Preset to Cancel so that a dialog closed without setting a result counts as
            // cancelled.
            fConfigEd.DialogResult = DialogResult.Cancel;
            fConfigEd.ShowValueEditor(GroupID, ParamID, ValueID);
            if (fConfigEd.ShowDialog(cMain.ParentControl) == DialogResult.OK) {
                FillFields(0);
            }
        }

        /// <summary>
        /// Writes the box's text into this group's ParamNum on the page model, except while
        /// FillFields is running.
        /// </summary>
        private void tbNumber_TextChanged(object sender, EventArgs e) {
            if (!LoadSetting) {
                cMain.ConfigPage.Group[GroupID].ParamNum = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// Clicking a value column header edits the focused row's value under that column; the
        /// number column, index 0, is ignored.
        /// </summary>
        private void lvConfig_ColumnClick(object sender, ColumnClickEventArgs e) {
            if (!LoadSetting && (lvConfig.FocusedItem != null) && (e.Column > 0)) {
                EditValue(lvConfig.FocusedItem.Index, e.Column - 1);
            }
        }

        /// <summary>
        /// A left click on a row's state image toggles that parameter between on and off.
        /// </summary>
        private void lvConfig_MouseClick(object sender, MouseEventArgs e) {
            if (LoadSetting) { return; }
            if (e.Button != MouseButtons.Left) { return; }

            // The click counts only within the state image width plus 3 pixels of the row's left
            // edge; with 16-pixel images, offsets 0 to 19 toggle.
            ListViewItem item = lvConfig.GetItemAt(e.X, e.Y);
            if (item == null) { return; }
            // Если щелкнули не по подсветке пункта то выходим
            if (e.X - (item.Position.X) > imgState.ImageSize.Width + 3) { return; }
            //Inverse
            if (cMain.Config.Group[GroupID].Parameter[item.Index].State != (int)cMain.ConfigStateEnum.CONFIG_STATE_ON) {
                // Any state other than on becomes on, and on becomes off.
                cMain.Config.Group[GroupID].Parameter[item.Index].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_ON;
            } else {
                cMain.Config.Group[GroupID].Parameter[item.Index].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_OFF;
            }
            item.StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[item.Index].State;

            // SubGroup -1 marks a parameter with no subgroup; otherwise every parameter with the
            // same SubGroup gets the same state and icon.
            if (cMain.Config.Group[GroupID].Parameter[item.Index].SubGroup != -1) {
                for (int i = 0; i < cMain.Config.Group[GroupID].Parameter.Length; i++) {
                    if (cMain.Config.Group[GroupID].Parameter[i].SubGroup == cMain.Config.Group[GroupID].Parameter[item.Index].SubGroup) {
                        cMain.Config.Group[GroupID].Parameter[i].State = cMain.Config.Group[GroupID].Parameter[item.Index].State;
                        lvConfig.Items[i].StateImageIndex = item.StateImageIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Handles both Copy and Paste, told apart by the sender, and does nothing unless a row has
        /// focus.
        /// </summary>
        private void itmCopy_Click(object sender, EventArgs e) {
            int i, j;
            bool Error = false;

            if (lvConfig.FocusedItem != null) {
                if (sender.Equals(itmCopy)) { // Копируем данные и config-а
                    // Копируем тип отрбражения
                    cMain.CopyEditor = new cMain.EDITOR[cMain.Editor.Length];
                    // Copy clones the whole editor table so that at paste time each copied
                    // EditorID is checked against the editor as it was when copied.
                    for (i = 0; i < cMain.CopyEditor.Length; i++) {
                        cMain.CopyEditor[i].EditorType = cMain.Editor[i].EditorType;
                        cMain.CopyEditor[i].Format = cMain.Editor[i].Format;
                        cMain.CopyEditor[i].MinLimit = cMain.Editor[i].MinLimit;
                        cMain.CopyEditor[i].MaxLimit = cMain.Editor[i].MaxLimit;
                        cMain.CopyEditor[i].Item = new cMain.EDITOR_ITEM_DESC[cMain.Editor[i].Item.Length];
                        for (j = 0; j < cMain.CopyEditor[i].Item.Length; j++) {
                            cMain.CopyEditor[i].Item[j].CaptionID = cMain.Editor[i].Item[j].CaptionID;
                            cMain.CopyEditor[i].Item[j].Value = cMain.Editor[i].Item[j].Value;
                        }
                    }
                    // Копируем параметры
                    cMain.CopyParameter = new cMain.CONFIG_PARAMETER[lvConfig.SelectedItems.Count];
                    // Selected rows are copied in SelectedItems order; paste pairs them with the
                    // target selection in the same order.
                    for (i = 0; i < cMain.CopyParameter.Length; i++) {
                        cMain.CopyParameter[i].CaptionID = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].CaptionID;
                        cMain.CopyParameter[i].ParamType = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].ParamType;
                        cMain.CopyParameter[i].State = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].State;
                        cMain.CopyParameter[i].Value = new cMain.CONFIG_VALUE[cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value.Length];
                        for (j = 0; j < cMain.CopyParameter[i].Value.Length; j++) {
                            cMain.CopyParameter[i].Value[j].EditorID = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value[j].EditorID;
                            cMain.CopyParameter[i].Value[j].Value = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value[j].Value;
                        }
                    }
                }
                if (sender.Equals(itmPaste)) { // Вставляем данные в config-и
                    // Validation pass: the i-th selected row is compared with the i-th copied
                    // parameter, and selected rows beyond the copied count are skipped. A
                    // different value count, or CheckEditor rejecting any pair of editors, sets
                    // Error.
                    for (i = 0; i < lvConfig.SelectedItems.Count; i++) {
                        if (i < cMain.CopyParameter.Length) {
                            if (cMain.CopyParameter[i].Value.Length == cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value.Length) {
                                for (j = 0; j < cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value.Length; j++) {
                                    if (!cMain.CheckEditor(cMain.CopyEditor[cMain.CopyParameter[i].Value[j].EditorID], cMain.Editor[cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value[j].EditorID])) {
                                        Error = true;
                                    }
                                }
                            } else {
                                Error = true;
                            }
                        }
                    }
                    // Values are written only if every pair passed, so a failed paste changes
                    // nothing and shows the error message instead.
                    if (!Error) {
                        for (i = 0; i < lvConfig.SelectedItems.Count; i++) {
                            if (i < cMain.CopyParameter.Length) {
                                // Вставляем данные
                                cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_ON;
                                // Each pasted parameter is turned on, and that state is spread to
                                // its SubGroup peers in the model; the icons are updated by the
                                // refill below.
                                if (cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].SubGroup != -1) {
                                    for (j = 0; j < cMain.Config.Group[GroupID].Parameter.Length; j++) {
                                        if (cMain.Config.Group[GroupID].Parameter[j].SubGroup == cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].SubGroup) {
                                            cMain.Config.Group[GroupID].Parameter[j].State = cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].State;
                                        }
                                    }
                                }
                                // Only the Value strings are copied; the target keeps its own
                                // editor IDs, caption, type and subgroup.
                                for (j = 0; j < cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value.Length; j++) {
                                    cMain.Config.Group[GroupID].Parameter[lvConfig.SelectedItems[i].Index].Value[j].Value = cMain.CopyParameter[i].Value[j].Value;
                                }
                            }
                        }
                        // A full value refill shows the pasted texts and states.
                        FillFields(0);
                    } else {
                        MessageBox.Show(cConst.PASTE_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to both the edit menu item and ItemActivate; any exception goes to
        /// Common.ExceptionCommonProc instead of escaping the event.
        /// </summary>
        private void itmEdit_Click(object sender, EventArgs e) {
            try {
                itmEdit_Click_(sender, e);
            } catch (Exception ex) { Common.ExceptionCommonProc(ex); }
        }
        /// <summary>
        /// Opens the parameter editor for the focused row, only in Details view and not while
        /// loading.
        /// </summary>
        private void itmEdit_Click_(object sender, EventArgs e) {
            if (LoadSetting) { return; }
            if (lvConfig.FocusedItem == null) { return; }
            if (lvConfig.FocusedItem.Index < 0) { return; }
            if (lvConfig.View != View.Details) { return; }
            
            fConfigEditor fConfigEd = new fConfigEditor();
            fConfigEd.DialogResult = DialogResult.Cancel;
            fConfigEd.ShowParameterEditor(GroupID, lvConfig.FocusedItem.Index);
            // On anything but OK nothing is refreshed.
            if (fConfigEd.ShowDialog(cMain.ParentControl) != DialogResult.OK) {
                return;
            }
            // Only the focused row is redrawn; the loop below then copies that parameter's state,
            // as it stands after the dialog, to its SubGroup peers in the model and their icons.
            RefreshItem(lvConfig.FocusedItem.Index);
            if (cMain.Config.Group[GroupID].Parameter[lvConfig.FocusedItem.Index].SubGroup != -1) {
                for (int i = 0; i < cMain.Config.Group[GroupID].Parameter.Length; i++) {
                    if (cMain.Config.Group[GroupID].Parameter[i].SubGroup == cMain.Config.Group[GroupID].Parameter[lvConfig.FocusedItem.Index].SubGroup) {
                        cMain.Config.Group[GroupID].Parameter[i].State = cMain.Config.Group[GroupID].Parameter[lvConfig.FocusedItem.Index].State;
                        lvConfig.Items[i].StateImageIndex = lvConfig.FocusedItem.StateImageIndex;
                    }
                }
            }
        }
        /// <summary>
        /// The clicked submenu entry's ImageIndex is the value column chosen in FillFields.
        /// </summary>
        private void itmValueEdit_Click(object sender, EventArgs e) {
            if (LoadSetting) { return; }
            if (lvConfig.FocusedItem != null) {
                EditValue(lvConfig.FocusedItem.Index, ((ToolStripMenuItem)sender).ImageIndex);
            }
        }

        /// <summary>
        /// Shared by five menu items. Select and UnSelect act only on highlighted rows and spread
        /// the new state to SubGroup peers; SelectAll, UnSelectAll and SelectRevert act on every
        /// row without spreading, so SelectRevert inverts each row on its own.
        /// </summary>
        private void itmSelect_Click(object sender, EventArgs e) {
            for (int i = 0; i < lvConfig.Items.Count; i++) {
                if (sender.Equals(itmSelect) && lvConfig.Items[i].Selected) {
                    cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_ON;
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                    if (cMain.Config.Group[GroupID].Parameter[i].SubGroup != -1) {
                        for (int j = 0; j < cMain.Config.Group[GroupID].Parameter.Length; j++) {
                            if (cMain.Config.Group[GroupID].Parameter[j].SubGroup == cMain.Config.Group[GroupID].Parameter[i].SubGroup) {
                                cMain.Config.Group[GroupID].Parameter[j].State = cMain.Config.Group[GroupID].Parameter[i].State;
                                lvConfig.Items[j].StateImageIndex = lvConfig.Items[i].StateImageIndex;
                            }
                        }
                    }
                }
                if (sender.Equals(itmUnSelect) && lvConfig.Items[i].Selected) {
                    cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_OFF;
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                    if (cMain.Config.Group[GroupID].Parameter[i].SubGroup != -1) {
                        for (int j = 0; j < cMain.Config.Group[GroupID].Parameter.Length; j++) {
                            if (cMain.Config.Group[GroupID].Parameter[j].SubGroup == cMain.Config.Group[GroupID].Parameter[i].SubGroup) {
                                cMain.Config.Group[GroupID].Parameter[j].State = cMain.Config.Group[GroupID].Parameter[i].State;
                                lvConfig.Items[j].StateImageIndex = lvConfig.Items[i].StateImageIndex;
                            }
                        }
                    }
                }
                if (sender.Equals(itmSelectAll)) {
                    cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_ON;
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                }
                if (sender.Equals(itmUnSelectAll)) {
                    cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_OFF;
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                }
                if (sender.Equals(itmSelectRevert)) {
                    if (cMain.Config.Group[GroupID].Parameter[i].State != (int)cMain.ConfigStateEnum.CONFIG_STATE_ON) {
                        cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_ON;
                    } else {
                        cMain.Config.Group[GroupID].Parameter[i].State = (int)cMain.ConfigStateEnum.CONFIG_STATE_OFF;
                    }
                    lvConfig.Items[i].StateImageIndex = (int)cMain.Config.Group[GroupID].Parameter[i].State;
                }
            }
        }

        /// <summary>
        /// Visibility is recomputed each time the menu opens, from the selection, the view and the
        /// number of groups.
        /// </summary>
        private void cmConfig_Opening(object sender, CancelEventArgs e) {
            itmParamEdit.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);
            itmValueEdit.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);
            itmSeparator1.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);
            itmCopy.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);
            // Paste is enabled only when both copy arrays are non-empty; their Length is read, so
            // both arrays must exist before the menu first opens.
            itmPaste.Enabled = (cMain.CopyEditor.Length != 0) && (cMain.CopyParameter.Length != 0);
            itmPaste.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);
            itmSeparator2.Visible = (lvConfig.SelectedItems.Count > 0) && (lvConfig.View == View.Details);

            itmSelect.Visible = lvConfig.SelectedItems.Count > 0;
            itmUnSelect.Visible = lvConfig.SelectedItems.Count > 0;
            itmSeparator3.Visible = lvConfig.SelectedItems.Count > 0;

            // Page-wide selection items appear only when there is more than one group.
            itmSeparator4.Visible = cMain.Config.Group.Length > 1;
            itmSelectAllPage.Visible = cMain.Config.Group.Length > 1;
            itmUnSelectAllPage.Visible = cMain.Config.Group.Length > 1;
            itmSelectRevertAllPage.Visible = cMain.Config.Group.Length > 1;

            // Load and save appear only in Details view.
            itmSeparator5.Visible = lvConfig.View == View.Details;
            itmLoadConfig.Visible = lvConfig.View == View.Details;
            itmSaveConfig.Visible = lvConfig.View == View.Details;
        }

        /// <summary>
        /// Forwards the page-wide action to the owning ucConfiguration as ChangeSelection 0, 1 or
        /// 2. That control is two parents up, or three when page FillType is 1, and the cast needs
        /// it to be there.
        /// </summary>
        private void itmSelectAllPage_Click(object sender, EventArgs e) {
            if (sender.Equals(itmSelectAllPage) && (this.Parent != null)) {
                if (cMain.ConfigPage.FillType != 1) {
                    ((ucConfiguration)(this.Parent.Parent)).ChangeSelection(0);
                } else {
                    ((ucConfiguration)(this.Parent.Parent.Parent)).ChangeSelection(0);
                }
            }
            if (sender.Equals(itmUnSelectAllPage) && (this.Parent != null)) {
                if (cMain.ConfigPage.FillType != 1) {
                    ((ucConfiguration)(this.Parent.Parent)).ChangeSelection(1);
                } else {
                    ((ucConfiguration)(this.Parent.Parent.Parent)).ChangeSelection(1);
                }
            }
            if (sender.Equals(itmSelectRevertAllPage) && (this.Parent != null)) {
                if (cMain.ConfigPage.FillType != 1) {
                    ((ucConfiguration)(this.Parent.Parent)).ChangeSelection(2);
                } else {
                    ((ucConfiguration)(this.Parent.Parent.Parent)).ChangeSelection(2);
                }
            }
        }

        /// <summary>
        /// Forwards to the owning ucConfiguration's load or save handler, passing that control's
        /// own menu item as sender so its handler can tell load from save; the parent depth follows
        /// the same FillType rule.
        /// </summary>
        private void itmLoadConfig_Click(object sender, EventArgs e) {
            if (cMain.ConfigPage.FillType != 1) {
                if (sender.Equals(itmLoadConfig)) {
                    ((ucConfiguration)(this.Parent.Parent)).itmLoadConfig_Click(((ucConfiguration)(this.Parent.Parent)).itmLoadConfig, null);
                }
                if (sender.Equals(itmSaveConfig)) {
                    ((ucConfiguration)(this.Parent.Parent)).itmLoadConfig_Click(((ucConfiguration)(this.Parent.Parent)).itmSaveConfig, null);
                }
            } else {
                if (sender.Equals(itmLoadConfig)) {
                    ((ucConfiguration)(this.Parent.Parent.Parent)).itmLoadConfig_Click(((ucConfiguration)(this.Parent.Parent.Parent)).itmLoadConfig, null);
                }
                if (sender.Equals(itmSaveConfig)) {
                    ((ucConfiguration)(this.Parent.Parent.Parent)).itmLoadConfig_Click(((ucConfiguration)(this.Parent.Parent.Parent)).itmSaveConfig, null);
                }
            }
        }

        private void itmProperty_Click(object sender, EventArgs e) {
            // Opens the page settings only when no fill is in progress.
            if (!LoadSetting) { fMain.ShowPageSetting(); }
        }

        private void lvConfig_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            // With OwnerDraw on, headers are drawn only if asked for, so default drawing is
            // requested.
            e.DrawDefault = true;
        }

        private void lvConfig_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            // Column 0, with the icons and caption, is drawn by the list itself; value cells are
            // painted below.
            if (e.ColumnIndex <= 0) { e.DrawDefault = true; return; }

            Graphics g = e.Graphics;
            // One pen is recoloured first for the background and then for the text, and its Brush
            // is used for both.
            System.Drawing.Pen brush = new Pen(((ListView)sender).BackColor);
            // Background: Highlight when enabled, selected and focused; Control when selected
            // without focus or when the list is disabled; BackColor otherwise.
            if (((ListView)sender).Enabled) {
                if (e.Item.Selected) {
                    if (((ListView)sender).Focused) {
                        brush.Color = SystemColors.Highlight;
                    } else {
                        brush.Color = SystemColors.Control;
                    }
                } else {
                    brush.Color = ((ListView)sender).BackColor;
                }
            } else {
                brush.Color = SystemColors.Control;
            }
            g.FillRectangle(brush.Brush, e.SubItem.Bounds);
            // HighlightText is used only on the highlighted background; every other case uses the
            // list's ForeColor.
            if ((((ListView)sender).Enabled) && (e.Item.Selected) && (((ListView)sender).Focused)) {
                brush.Color = SystemColors.HighlightText;
            } else {
                brush.Color = ((ListView) sender).ForeColor;
            }
            // The text is inset 4 pixels from the left and 1 from the top of the cell.
            PointF point = new PointF(e.SubItem.Bounds.Left + 4, e.SubItem.Bounds.Top + 1);
            // The text is cut to the cell width minus the 4-pixel inset so that it does not spill
            // into the next column.
            g.DrawString(VisLib.GetTruncatedText(e.SubItem.Text, e.SubItem.Bounds.Width - 4, ((ListView)sender).Font), ((ListView)sender).Font,
                         brush.Brush, point);
            brush.Dispose();
        }

        /// <summary>
        /// True when at least one column qualified in the last fill.
        /// </summary>
        public bool IsEqualsColunms { get {
            return m_ListEqualsColunms.Count > 0;
        } }
        public bool ShowImportButtom { get { return m_ShowImportButtom;
        } }
        /// <summary>
        /// Returns the live list itself, which the next FillFields clears and refills.
        /// </summary>
        public      List<int> EqualsColunms { get { return m_ListEqualsColunms;
        } }

        /// <summary>
        /// Stores the index of the top visible row as the group's ScrollPos; skipped during a fill,
        /// with no top row, or when GroupID is outside the group array.
        /// </summary>
        private void SaveScrollData() {
            if (LoadSetting) { return; }
            if (lvConfig.TopItem == null) { return; }
            if (GroupID >= cMain.Config.Group.Length) { return; }
            cMain.Config.Group[GroupID].ScrollPos = lvConfig.TopItem.Index;
        }
        /// <summary>
        /// Scrolls back to the stored top row only when the list is visible and has a top row, the
        /// stored index is within the rows and differs from the current top; any exception from the
        /// assignment is swallowed.
        /// </summary>
        public void LoadScrollData() {
            if (LoadSetting) { return; }
            if (lvConfig == null) { return; }
            if (GroupID >= cMain.Config.Group.Length) { return; }
            int sp = cMain.Config.Group[GroupID].ScrollPos;
            if (sp >= lvConfig.Items.Count) { return; }
            if (lvConfig.TopItem == null) { return; }
            if (lvConfig.TopItem.Index == sp) { return; }
            if (!lvConfig.Visible) { return; }
            try {
                lvConfig.TopItem = lvConfig.Items[sp];
                lvConfig.TopItem = lvConfig.Items[sp];
            } catch {
            }
        }

        void lvConfig_OnScroll(object sender, ScrollEventArgs e) {
            // Only the end of a scroll is saved, not the intermediate thumb and line steps.
            if (e.Type == ScrollEventType.EndScroll) {
                SaveScrollData();
            }
            mLastScroll = e.Type;
        }
        void lvConfig_OnMouseWheelM(object sender, EventArgs e) {
            // Each wheel message saves the position.
            SaveScrollData();
        }
        void lvConfig_MouseWheel(object sender, MouseEventArgs e) {
        }
        void lvConfig_Leave(object sender, EventArgs e) {
        }

        private void lvConfig_ItemChecked(object sender, ItemCheckedEventArgs e) {
        }

        private void lvConfig_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void lvConfig_Resize(object sender, EventArgs e) {
            // A resize restores the stored top row.
            LoadScrollData();
        }

        private void lvConfig_VisibleChanged(object sender, EventArgs e) {
            // When the list becomes visible the header is shown through ucDataViewer.ShowHeader
            // and then the stored top row is restored.
            if (lvConfig.Visible) {
                ucDataViewer.ShowHeader(lvConfig, e);
                LoadScrollData();
            }
        }

        private void TsMi_Find_Click(object sender, EventArgs e) {
            ConfigFind();
        }

        /// <summary>
        /// Shows the find dialog modally for this list; any exception is passed to
        /// Common.ExceptionCommonProc.
        /// </summary>
        void ConfigFind() {
            try {
                fConfigFind fm = new fConfigFind(lvConfig, true);
                fm.ShowDialog(this);
            } catch (Exception ex) { Common.ExceptionCommonProc(ex); }
        }

    }
}
